/*
 * Stores a customer's identification and contact data as a database entity, along with a list of
 * its addresses held as CustomerAddress entities. Every property write goes through SetProperty
 * inherited from BaseDbEntity.
 */
using System;
using System.Collections.Generic;

namespace Shared.Data.Entities;

public class Customer : BaseDbEntity
{
    private string? _code;
    private string? _vatNumber;
    private string? _name;
    private Guid? _countryId;
    private string? _phone;
    private string? _mobile;
    private string? _email;
    private string? _cAE;
    private string? _gln;
    private bool _active;
    private Country? _country;
    /// <summary>
    /// This field has no initializer and no constructor assigns it, so it is null until the
    /// property is set.
    /// </summary>
    private List<CustomerAddress> _customerAddresses;

    public string? Code { get => _code; set => SetProperty(ref _code, value); }
    public string? VatNumber { get => _vatNumber; set => SetProperty(ref _vatNumber, value); }
    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    public Guid? CountryId { get => _countryId; set => SetProperty(ref _countryId, value); }
    public string? Phone { get => _phone; set => SetProperty(ref _phone, value); }
    public string? Mobile { get => _mobile; set => SetProperty(ref _mobile, value); }
    public string? Email { get => _email; set => SetProperty(ref _email, value); }
    public string? CAE { get => _cAE; set => SetProperty(ref _cAE, value); }
    public string? Gln { get => _gln; set => SetProperty(ref _gln, value); }
    public bool Active { get => _active; set => SetProperty(ref _active, value); }

    public Country? Country { get => _country; set => SetProperty(ref _country, value); }
    /// <summary>
    /// The setter replaces the whole list. Adding to or removing from the returned list does not go
    /// through SetProperty.
    /// </summary>
    public List<CustomerAddress> CustomerAddresses { get => _customerAddresses; set => SetProperty(ref _customerAddresses, value); }
}
