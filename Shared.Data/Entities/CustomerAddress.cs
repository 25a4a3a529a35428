/*
 * Stores one address of a customer, typed by CustomerAddressTypeCode, with its own name, postal
 * data, country and GLN. It is the element type of Customer.CustomerAddresses and points back to
 * its customer through CustomerId and Customer.
 */
using Shared.Data.Enums;
using System;

namespace Shared.Data.Entities;

public class CustomerAddress : BaseDbEntity
{
    private Guid? _customerId;
    /// <summary>
    /// This is a non-nullable enum, so an address holds the enum's zero value until a type is set.
    /// </summary>
    private CustomerAddressTypeCode _customerAddressTypeCode;
    private string? _name;
    private string? _address;
    private string? _address2;
    private string? _city;
    private string? _postalCode;
    private Guid? _countryId;
    private string? _gln;
    private Customer? _customer;
    private Country? _country;

    public Guid? CustomerId { get => _customerId; set => SetProperty(ref _customerId, value); }
    public CustomerAddressTypeCode CustomerAddressTypeCode { get => _customerAddressTypeCode; set => SetProperty(ref _customerAddressTypeCode, value); }
    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    public string? Address { get => _address; set => SetProperty(ref _address, value); }
    public string? Address2 { get => _address2; set => SetProperty(ref _address2, value); }
    public string? City { get => _city; set => SetProperty(ref _city, value); }
    public string? PostalCode { get => _postalCode; set => SetProperty(ref _postalCode, value); }
    public Guid? CountryId { get => _countryId; set => SetProperty(ref _countryId, value); }
    public string? Gln { get => _gln; set => SetProperty(ref _gln, value); }

    /// <summary>
    /// This is the back reference to the owning customer. Setting it does not change CustomerId or
    /// add this address to that customer's list.
    /// </summary>
    public Customer? Customer { get => _customer; set => SetProperty(ref _customer, value); }
    public Country? Country { get => _country; set => SetProperty(ref _country, value); }
}
