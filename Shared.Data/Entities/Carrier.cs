/*
 * Holds a carrier's identity, contact and address data as a database entity, and every property
 * write goes through SetProperty inherited from BaseDbEntity. It has two separate country links:
 * CountryId and AddressCountryId, each paired with its own navigation property. Nothing here keeps
 * an id and its navigation in step. The stored CarrierTypeCode becomes a CarrierType object only
 * when it is read.
 */
using Shared.Data.Enums;
using Shared.Data.ValueObjects;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Data.Entities;

public class Carrier : BaseDbEntity
{
    private string? _code;
    private Guid? _countryId;
    private string? _vatNumber;
    private string? _name;
    /// <summary>
    /// This is a non-nullable enum, so a new carrier holds the enum's zero value until a code is
    /// set.
    /// </summary>
    private CarrierTypeCode _carrierTypeCode;
    private string? _address;
    private string? _address2;
    private string? _city;
    private string? _postalCode;
    private Guid? _addressCountryId;
    private string? _phone;
    private string? _email;
    private string? _gln;
    /// <summary>
    /// This defaults to false, so a new carrier is inactive until Active is set.
    /// </summary>
    private bool _active;
    private Country? _country;
    private Country? _addressCountry;

    public string? Code { get => _code; set => SetProperty(ref _code, value); }
    public Guid? CountryId { get => _countryId; set => SetProperty(ref _countryId, value); }
    public string? VatNumber { get => _vatNumber; set => SetProperty(ref _vatNumber, value); }
    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    public CarrierTypeCode CarrierTypeCode { get => _carrierTypeCode; set => SetProperty(ref _carrierTypeCode, value); }
    public string? Address { get => _address; set => SetProperty(ref _address, value); }
    public string? Address2 { get => _address2; set => SetProperty(ref _address2, value); }
    public string? City { get => _city; set => SetProperty(ref _city, value); }
    public string? PostalCode { get => _postalCode; set => SetProperty(ref _postalCode, value); }
    public Guid? AddressCountryId { get => _addressCountryId; set => SetProperty(ref _addressCountryId, value); }
    public string? Phone { get => _phone; set => SetProperty(ref _phone, value); }
    public string? Email { get => _email; set => SetProperty(ref _email, value); }
    public string? Gln { get => _gln; set => SetProperty(ref _gln, value); }
    public bool Active { get => _active; set => SetProperty(ref _active, value); }

    public Country? Country { get => _country; set => SetProperty(ref _country, value); }
    public Country? AddressCountry { get => _addressCountry; set => SetProperty(ref _addressCountry, value); }

    /// <summary>
    /// This property is excluded from database mapping. Each read calls CarrierType.From on the
    /// current code, so it always reflects the latest CarrierTypeCode.
    /// </summary>
    [NotMapped]
    public CarrierType CarrierType => CarrierType.From(CarrierTypeCode);
}
