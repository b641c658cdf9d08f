/*
 * Holds one exhibiting company's details, its products and the current user's interest in it.
 * Json.NET builds it through the parameterless constructor. The full constructor also receives the
 * device information provider that ProductsString reads to choose between the Spanish and English
 * product texts. HasUserInterest raises UserInterestChanged only when the value really changes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NorviMex.Common.Internationalization;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// A company exhibiting at an event, as the exhibitors sync sends it and the repository
    /// rebuilds it from the cache.
    /// </summary>
    public class Exhibitor
    {
        /// <summary>
        /// This is the backing store for HasUserInterest, and it starts as false.
        /// </summary>
        private bool hasUserInterest;

        /// <summary>
        /// Only the full constructor sets this field. After JSON deserialization it stays null.
        /// </summary>
        private IDeviceInformationProvider deviceInfoProvider;

        public long EventId { get; set; }

        public long CompanyId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Always a list, so the screens can index it.
        /// </summary>
        public IEnumerable<string> ContactPhoneNumbers { get; set; }

        public string ContactEmail { get; set; }

        public string Website { get; set; }

        public string PhysicalAddress { get; set; }

        public string CountryName { get; set; }

        public string CountryCode { get; set; }

        public string StateName { get; set; }

        public string CityName { get; set; }

        public string StandNumber { get; set; }

        public string PavilionName { get; set; }

        public IEnumerable<ExhibitorProduct> Products { get; set; }

        public string Universe { get; set; }

        public string ProductEN { get; set; }

        public string ProductES { get; set; }

        /// <summary>
        /// Raised with the previous value whenever HasUserInterest changes.
        /// </summary>
        public event EventHandler<bool> UserInterestChanged;

        public bool HasUserInterest
        {
            get
            {
                return this.hasUserInterest;
            }
            set
            {
                // The new value is stored before handlers run, so a handler reading
                // HasUserInterest sees the new value while the argument holds the old one. For
                // example, writing false then true raises once with false; writing true again
                // raises nothing.
                var previousValue = this.hasUserInterest;
                this.hasUserInterest = value;

                if (previousValue != value)
                {
                    this.UserInterestChanged?.Invoke(this, previousValue);
                }
            }
        }

        /// <summary>
        /// The products text in the UI language: Spanish when the UI is Spanish, else English.
        /// </summary>
        [JsonIgnore]
        public string ProductsString
        {
            get
            {
                // With a null provider the ?. yields null, which never equals Spanish, so
                // ProductEN is chosen.
                return this.deviceInfoProvider?.CurrentUILanguage == SupportedLanguage.Spanish
                    ? this.ProductES
                    : this.ProductEN;
            }
        }

        /// <summary>
        /// Json.NET uses this constructor and then fills the properties through their setters.
        /// HasUserInterest therefore goes through its setter, but no handler is attached at that
        /// point.
        /// </summary>
        [JsonConstructor]
        public Exhibitor()
        {
        }

        public Exhibitor(long eventId, long companyId, string name, List<string> contactPhoneNumbers,
            string contactEmail, string website, string physicalAddress, string countryName, string countryCode,
            string stateName, string standNumber, string pavilionName, IEnumerable<ExhibitorProduct> products,
            string universe, bool hasUserInterest, string productEN, string productES,
            IDeviceInformationProvider deviceInfoProvider)
        {
            this.EventId = eventId;
            this.CompanyId = companyId;
            this.Name = name;
            this.ContactPhoneNumbers = contactPhoneNumbers;
            this.ContactEmail = contactEmail;
            this.Website = website;
            this.PhysicalAddress = physicalAddress;
            this.CountryName = countryName;
            this.CountryCode = countryCode;
            this.StateName = stateName;
            this.StandNumber = standNumber;
            this.PavilionName = pavilionName;
            this.Products = products;
            this.Universe = universe;
            // Writing the field instead of the property means building an exhibitor never raises
            // UserInterestChanged.
            this.hasUserInterest = hasUserInterest;
            this.ProductEN = productEN;
            this.ProductES = productES;
            this.deviceInfoProvider = deviceInfoProvider;
        }
    }
}
