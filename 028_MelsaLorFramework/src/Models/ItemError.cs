/*
 * Pairs an id with a message, and treats two errors with equal Id and Message as equal.
 */
using System;

namespace MelsaLor.Framework.Models
{
    public class ItemError : IEquatable<ItemError>
    {
        private string id;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string message;
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public bool Equals(ItemError other)
        {
            return Id == other.Id && Message == other.Message;
        }

        public override int GetHashCode()
        {
            // A null part hashes as 0 and the two hashes are XORed, so equal Id and Message always
            // give equal hashes. Swapping the two strings also gives the same hash.
            var id = Id == null ? 0 : Id.GetHashCode();
            var name = Message == null ? 0 : Message.GetHashCode();
            return id ^ name;
        }
    }
}
