/*
 * Immutable record of a person met at an event: name, rating, username, photo, an allowance flag,
 * optional identity details and notes. The constructor checks the required parts and fixes
 * everything in one step.
 */
using System;
using System.Collections.Generic;

namespace NorviMex.Common.DataModels.Contacts
{
    public class Contact
    {
        public string Name { get; private set; }

        public int Rating { get; private set; }

        public string Username { get; private set; }

        public string PhotoFilename { get; private set; }
        
        public bool HasIdentity { get; private set; }

        public bool IsWithinAllowance { get; private set; }

        public ContactIdentity Identity { get; private set; }

        public IEnumerable<Note> Notes { get; private set; }

        public DateTime CreationDate { get; private set; }
        
        public Contact(string name, int rating, string username, string photoFilename, bool hasIdentity, bool isWithinAllowance, IEnumerable<Note> notes, ContactIdentity identity = null, DateTime? creationDate = null)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            
            if (string.IsNullOrEmpty(username))
                throw new ArgumentNullException("username");

            if (notes == null)
                throw new ArgumentNullException("notes");
            
            // The check runs one way only: hasIdentity set to true needs an identity, but an
            // identity passed with hasIdentity set to false is still stored.
            if(hasIdentity && identity == null)
                throw new InvalidOperationException("Cannot instantiate a contact that has an identity with a null identity");

            // A missing creation date becomes the local time of construction, so two contacts
            // built without one get different dates.
            if (!creationDate.HasValue)
                creationDate = DateTime.Now;
            
            this.Name = name;
            // Rating is stored without any range check.
            this.Rating = rating;
            this.Username = username;
            this.PhotoFilename = photoFilename;
            this.HasIdentity = hasIdentity;
            this.IsWithinAllowance = isWithinAllowance;
            this.Identity = identity;
            this.Notes = notes;
            this.CreationDate = creationDate.Value;
        }
    }
}
