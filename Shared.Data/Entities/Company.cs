/*
 * Stores one company's identification, address and contact data as a database entity, and every
 * property write goes through SetProperty inherited from BaseDbEntity.
 */
using System;

namespace Shared.Data.Entities;

public class Company : BaseDbEntity
{
    private string? _vatNumber;
    private string? _name;
    private string? _address;
    private string? _city;
    private string? _postalCode;
    /// <summary>
    /// This is nullable, so a company can exist with no country linked.
    /// </summary>
    private Guid? _countryId;
    private string? _phone;
    private string? _gS1Prefix;
    private string? _gln;
    private Country? _country;

    public string? VatNumber { get => _vatNumber; set => SetProperty(ref _vatNumber, value); }
    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    public string? Address { get => _address; set => SetProperty(ref _address, value); }
    public string? City { get => _city; set => SetProperty(ref _city, value); }
    public string? PostalCode { get => _postalCode; set => SetProperty(ref _postalCode, value); }
    public Guid? CountryId { get => _countryId; set => SetProperty(ref _countryId, value); }
    public string? Phone { get => _phone; set => SetProperty(ref _phone, value); }
    public string? GS1Prefix { get => _gS1Prefix; set => SetProperty(ref _gS1Prefix, value); }
    public string? Gln { get => _gln; set => SetProperty(ref _gln, value); }

    /// <summary>
    /// This is the navigation counterpart of CountryId. The two are separate fields, and neither
    /// setter updates the other.
    /// </summary>
    public Country? Country { get => _country; set => SetProperty(ref _country, value); }
}
