// Stand-in for PelraRo.Licensing.Interfaces.Product of the licensing client library.
using System;

namespace PelraRo.Licensing.Interfaces
{
    public class Product
    {
        public Product(string productId, Version version)
        {
            ProductId = productId;
            Version = version;
        }

        public string ProductId { get; }

        public Version Version { get; }
    }
}
