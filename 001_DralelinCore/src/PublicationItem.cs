/*
 * Groups a list of entities with their author and an urgent flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class PublicationItem
    {
        [DataMember]
        public virtual AuthorInfo Author { get; set; }

        [DataMember]
        public virtual List<BaseEntity> EntityList { get; set; }

        [DataMember]
        public virtual Boolean Urgent { get; set; }

        /// <summary>
        /// Stores the list reference as passed rather than a copy, so later changes to the caller's
        /// list show here.
        /// </summary>
        public PublicationItem(List<BaseEntity> aEntityList, AuthorInfo aAuthor, Boolean aUrgent)
        {
            EntityList = aEntityList;
            Author = aAuthor;
            Urgent = aUrgent;
        }
    }
}
