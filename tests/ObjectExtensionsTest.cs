/*
 * Checks the ObjectExtensions path helpers on a customer with a nested address. An empty path
 * returns the very same object, a dotted path reads the nested value, and SetProperty writes the
 * last segment on the object that the rest of the path reaches.
 */
using solbeBex.Utility.Extensions;
using Xunit;

namespace solbeBex.Client.Presentation.Tests
{
    public class ObjectExtensionsTest
    {
        public class Customer
        {
            public Address Address { get; set; }
        }

        public class Address
        {
            public string City { get; set; }
        }

        [Fact]
        public void PropertyPathsWalkNestedPropertiesAndAnEmptyPathGivesTheObject()
        {
            var customer = new Customer { Address = new Address { City = "Graz" } };
            // The empty path splits into no names because empty entries are removed, so
            // GetProperty's loop never runs and returns its argument.
            Assert.Same(customer, customer.GetProperty(""));
            Assert.Equal("Graz", customer.GetProperty("Address.City"));

            // SetProperty splits at the last dot: GetProperty("Address") finds the address, then
            // its City is set to "Linz".
            customer.SetProperty("Address.City", "Linz");
            Assert.Equal("Linz", customer.Address.City);
        }
    }
}
