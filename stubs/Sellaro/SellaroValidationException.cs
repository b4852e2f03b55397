// Stand-in for the maker's shared library: the exception that the responses' Validate() throws.
using System;

namespace Sellaro
{
    public class SellaroValidationException : Exception
    {
        public SellaroValidationException(string message) : base(message)
        {
        }
    }
}
