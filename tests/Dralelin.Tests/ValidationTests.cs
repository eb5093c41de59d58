/*
 * Checks that each validation attribute on a view model property is enforced through the string
 * indexer. The indexer takes a property name and returns null when the value passes, or the text
 * "Validation Error" when it fails. A private form subclass carries one property per attribute and
 * is filled once with passing values and once with failing ones. A module view model then confirms
 * that its own properties validate the same way.
 */
using System;
using Dralelin.Core;
using Dralelin.ViewModel;
using Xunit;

namespace Dralelin.Tests
{
    public class ValidationTests
    {
        /// <summary>A view model with one property per validation attribute.</summary>
        private class Form : BaseEntityViewModel<ModuleDiscoveredInfo>
        {
            [Mandatory] public string Name { get; set; }
            [MaxLength(4)] public string Code { get; set; }
            [NumericalLimits(MinValue = 1, MaxValue = 10)] public string Count { get; set; }
            [IPAddressFormat] public string Host { get; set; }
            [IPV4Format] public string Address { get; set; }
            [EmailFormat] public string Mail { get; set; }
            [UrlFormat] public string Site { get; set; }
            [Regex("^[0-9A-F]{8}$")] public string Serial { get; set; }
        }

        /// <summary>
        /// Indexer keys; each must match a Form property name exactly, since an unknown name throws
        /// ArgumentException.
        /// </summary>
        private static readonly string[] Columns = { "Name", "Code", "Count", "Host", "Address", "Mail", "Site", "Serial" };

        [Fact]
        public void EachAttributeValidatesItsPropertyByColumnName()
        {
            // Count of 10 sits on the upper NumericalLimits bound and Code has exactly four
            // characters, so both boundaries pass.
            Form valid = new Form { Name = "x", Code = "ABCD", Count = "10", Host = "module-1.local", Address = "10.0.0.7", Mail = "ab@host.com", Site = "www.host.com", Serial = "00AB12CD" };
            Assert.All(Columns, c => Assert.Null(valid[c]));
            Assert.Null(valid.Error);
            Assert.Null(new Form { Site = "http://www.host.com/" }["Site"]);

            Form invalid = new Form { Name = "", Code = "ABCDE", Count = "11", Host = "bad host!", Address = "host", Mail = "nobody", Site = "bad site!", Serial = "12345" };
            Assert.All(Columns, c => Assert.Equal("Validation Error", invalid[c]));

            // A 33-character display name is rejected while the IPv4 address beside it passes.
            ModuleDiscoveredInfoViewModel module = new ModuleDiscoveredInfoViewModel(new ModuleDiscoveredInfo { DisplayName = new string('x', 33), IPAddress = "10.0.0.7" });
            Assert.Equal("Validation Error", module["DisplayName"]);
            Assert.Null(module["IPAddress"]);
        }

        [Fact]
        public void MissingValuesAndBadTextFailAndAnUnknownColumnThrows()
        {
            // "abc" is not a number, so it fails NumericalLimits just as the out-of-range "0" does
            // below.
            Form form = new Form { Count = "abc" };
            Assert.Equal("Validation Error", form["Name"]);
            Assert.Equal("Validation Error", form["Count"]);
            form.Count = "0";
            Assert.Equal("Validation Error", form["Count"]);
            // Host is null here and passes, so IPAddressFormat lets a missing value through, while
            // Mandatory on Name does not.
            Assert.Null(form["Host"]);
            form.Mail = "to: ab@host.com";
            Assert.Equal("Validation Error", form["Mail"]);
            Assert.Throws<ArgumentException>(() => form["NoSuchColumn"]);
        }
    }
}
