/*
 * Profile details of a contact: name, email, country, company and sector codes, photo, job title,
 * two phone numbers, gender and age range. Nothing is validated; each value is kept as passed and
 * can only be read afterwards.
 */
using NorviMex.Common.DataModels.Enumerations;

namespace NorviMex.Common.DataModels.Contacts
{
    public class ContactIdentity
    {
        public string Name { get; private set; }

        public string Email { get; private set; }

        public string CountryCode { get; private set; }

        public string CompanyName { get; private set; }

        public string CompanySectorCode { get; private set; }

        public string PhotoFilename { get; private set; }

        public string JobTitle { get; private set; }

        public string CellphoneNumber { get; private set; }

        public string PhoneNumber { get; private set; }

        public Gender Gender { get; private set; }

        public AgeRange AgeRange { get; private set; }

        /// <summary>
        /// Any string argument may be null or empty, and the email and both phone numbers are
        /// stored without any format check, so code that needs valid values must check them before
        /// building this object.
        /// </summary>
        public ContactIdentity(string name, string email, string countryCode, string companyName, string companySectorCode, string photoFilename, string jobTitle, string cellphoneNumber, string phoneNumber, Gender gender, AgeRange ageRange)
        {
            this.Name = name;
            this.Email = email;
            this.CountryCode = countryCode;
            this.CompanyName = companyName;
            this.CompanySectorCode = companySectorCode;
            this.PhotoFilename = photoFilename;
            this.JobTitle = jobTitle;
            this.CellphoneNumber = cellphoneNumber;
            this.PhoneNumber = phoneNumber;
            this.Gender = gender;
            this.AgeRange = ageRange;
        }
    }
}
