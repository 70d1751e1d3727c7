using System;
using System.Collections.Generic;
using System.Linq;
using FaceTerminal;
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

        [Fact]
        public void PersonCreateFindDelete_AgainstTerminal_PersonComesAndGoes()
        {
            string address;
            Terminal terminal = StartTerminal("12345678", out address);
            try
            {
                var persons = new PersonService(address, "12345678");

                var created = persons.PersonCreate(new PersonCreateParam { id = "7", name = "Asha", idcardNum = "" });
                var listed = persons.PersonFind("-1");
                var deleted = persons.PersonDelete(new List<string> { "7" });
                var listedAfter = persons.PersonFind("-1");

                Assert.True(created.success, created.msg);
                Assert.Equal("Asha", created.data.name);
                Assert.Equal(new[] { "7:Asha" }, listed.data.Select(p => p.id + ":" + p.name));
                Assert.Equal(new[] { "7" }, deleted.data.effective);
                Assert.True(deleted.success, deleted.msg);
                Assert.True(listedAfter.success);
                Assert.Empty(listedAfter.data);
            }
            finally
            {
                terminal.Stop();
            }
        }

        /// <summary>
        /// The SDK always calls port 8090, so each run takes a loopback address of its own
        /// (127.x.y.z) that no other terminal holds.
        /// </summary>
        private static Terminal StartTerminal(string pass, out string address)
        {
            var random = new Random();
            for (int attempt = 0; ; attempt++)
            {
                address = "127.1." + random.Next(1, 255) + "." + random.Next(1, 255);
                var terminal = new Terminal(address, 8090, pass, null);
                try
                {
                    terminal.Start();
                    return terminal;
                }
                catch (Exception) when (attempt < 10)
                {
                }
            }
        }
    }
}
