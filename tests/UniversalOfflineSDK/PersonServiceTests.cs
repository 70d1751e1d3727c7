using System.Collections.Generic;
using UniversalOfflineSDK;
using Xunit;

namespace Tests.UniversalOfflineSDK
{
    public class PersonServiceTests
    {
        [Fact]
        public void PersonFind_NoTerminalAnswering_ReportsFailure()
        {
            var result = new PersonService("127.0.0.1", "12345678").PersonFind("-1");

            Assert.False(result.success);
            Assert.Null(result.data);
            Assert.StartsWith("接口调用失败", result.msg);
        }

        [Fact]
        public void PersonDelete_EmptyList_SendsNothingAndFails()
        {
            var result = new PersonService("127.0.0.1").PersonDelete(new List<string>());

            Assert.False(result.success);
            Assert.Null(result.data);
        }
    }
}
