using System;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Encapsulates the concept of a use-once access ID for a certain File ID.
    /// </summary>
    internal class UseOnceAccessId
    {
        public UseOnceAccessId(Guid fileId)
        {
            // Created is UTC, so compare it with DateTime.UtcNow rather than local time.
            this.Created = System.DateTime.UtcNow;
            this.AccessId = this.CreateAccessId();
            this.FileId = fileId;
        }

        public DateTime Created { get; }
        public string AccessId { get; }
        public Guid FileId { get; }

        private string CreateAccessId()
        {
            // A new random GUID in its default 36-character hyphenated form.
            return Guid.NewGuid().ToString();
        }
    }
}
