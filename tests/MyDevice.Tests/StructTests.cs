using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using UC_Dynamic;
using Xunit;

namespace MyDevice.Tests
{
    /// <summary>The service's replies, read as Class_Login reads them: wrapped in "[...]", Unicode bytes.</summary>
    public class StructTests
    {
        static List<T> Read<T>(string reply)
        {
            var serializer = new DataContractJsonSerializer(typeof(List<T>));
            using (var stream = new MemoryStream(Encoding.Unicode.GetBytes("[" + reply + "]")))
                return (List<T>)serializer.ReadObject(stream);
        }

        [Fact]
        public void LoginReplyGivesStatusAndCountry()
        {
            var reply = Read<Struct.login_account>("{\"status\":\"success\",\"message\":\"\",\"data\":{\"country\":\"Germany\",\"name\":\"x\"}}");

            Assert.Equal("success", reply[0].status);
            Assert.Equal("Germany", reply[0].data.country);
        }

        [Fact]
        public void ErrorReplyHasNoData()
        {
            var reply = Read<Struct.login_account>("{\"status\":\"error\",\"message\":\"wrong password\"}");

            Assert.Equal("error", reply[0].status);
            Assert.Null(reply[0].data);
        }

        [Fact]
        public void ProductReplyKeepsItsFieldsAsText()
        {
            var reply = Read<Struct.login_product>("{\"status\":\"success\",\"data\":{\"product_sn\":\"K1\",\"product_name\":\"B450\",\"is_registered\":\"1\",\"purchase_date\":\"2020-01-02\",\"product\":\"MB\"}}");

            Assert.Equal("K1", reply[0].data.product_sn);
            Assert.Equal("1", reply[0].data.is_registered);
            Assert.Equal("MB", reply[0].data.product);
        }

        [Fact]
        public void ProductListReadsVerificationAsBoolean()
        {
            var reply = Read<Struct.product_list>("{\"status\":\"success\",\"data\":[{\"product_category\":\"VGA\",\"product_sn\":\"V1\",\"buy_date\":\"2021-03-04\",\"verification\":true},{\"product_sn\":\"M2\",\"verification\":false}]}");

            Assert.Equal(2, reply[0].data.Count);
            Assert.True(reply[0].data[0].verification);
            Assert.Equal("2021-03-04", reply[0].data[0].buy_date);
            Assert.False(reply[0].data[1].verification);
        }
    }
}
