/*
 * Tests PersonService and RecordService, first with no terminal answering and then against a
 * Terminal the test starts with a password and, optionally, a records file. Each terminal test
 * gets a fresh loopback address from StartTerminal, drives the services through create, find,
 * update and delete calls, and checks each result's success flag, message and data. The terminal
 * is stopped in a finally block so its address is freed even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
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

                // The ampersand and plus in the name check that it reaches the terminal and comes
                // back unchanged, not cut or altered.
                var created = persons.PersonCreate(new PersonCreateParam { id = "7", name = "Asha & Co+1", idcardNum = "" });
                // Searching with "-1" returns every person, so the list should hold exactly the
                // one person created.
                var listed = persons.PersonFind("-1");
                var deleted = persons.PersonDelete(new List<string> { "7" });
                var listedAfter = persons.PersonFind("-1");

                Assert.True(created.success, created.msg);
                Assert.Equal("Asha & Co+1", created.data.name);
                Assert.Equal(new[] { "7:Asha & Co+1" }, listed.data.Select(p => p.id + ":" + p.name));
                // effective holds the ids that were deleted and invalid those that were not; "7"
                // exists, so invalid stays empty.
                Assert.Equal(new[] { "7" }, deleted.data.effective);
                Assert.Empty(deleted.data.invalid);
                Assert.True(deleted.success, deleted.msg);
                Assert.True(listedAfter.success);
                Assert.Empty(listedAfter.data);
            }
            finally
            {
                terminal.Stop();
            }
        }

        [Fact]
        public void PersonDelete_TerminalRefuses_ReportsItsMessage()
        {
            string address;
            Terminal terminal = StartTerminal("12345678", out address);
            try
            {
                // The service's password differs from the terminal's, so the terminal refuses and
                // its own message becomes the result's msg.
                var deleted = new PersonService(address, "87654321").PersonDelete(new List<string> { "7" });

                Assert.False(deleted.success);
                Assert.Equal("password error", deleted.msg);
            }
            finally
            {
                terminal.Stop();
            }
        }

        [Fact]
        public void PersonUpdateAndRecordDelete_AgainstTerminal_NameChangesAndPersonsRecordsGo()
        {
            string records = Path.GetTempFileName(), address;
            // Each line is a person id and a time; two records belong to person 7, and person 8's
            // record is the one that should be left.
            File.WriteAllLines(records, new[] { "7,2024-03-01 09:00:00", "7,2024-03-01 18:00:00", "8,2024-03-01 09:05:00" });
            Terminal terminal = StartTerminal("12345678", out address, records);
            try
            {
                var persons = new PersonService(address, "12345678");
                var log = new RecordService(address, "12345678");
                persons.PersonCreate(new PersonCreateParam { id = "7", name = "Asha" });

                var updated = persons.PersonUpdate(new PersonUpdateParam { id = "7", name = "Asha Rao" });
                var deleted = log.NewDeleteRecords(new NewDeleteRecordsParam { personId = "7" });
                var left = log.FindRecords(new FindRecordsParam());

                Assert.True(updated.success, updated.msg);
                // The expected facePermission of 2 is checked as the terminal returns it after the
                // update.
                Assert.Equal(new[] { "7:Asha Rao:2" }, persons.PersonFind("7").data.Select(p => p.id + ":" + p.name + ":" + p.facePermission));
                Assert.True(deleted.success, deleted.msg);
                Assert.Equal(new[] { "8" }, left.data.records.Select(r => r.personId));
            }
            finally
            {
                terminal.Stop();
                File.Delete(records);
            }
        }

        /// <summary>
        /// The SDK always calls port 8090, so each run takes a loopback address of its own
        /// (127.x.y.z) that no other terminal holds.
        /// </summary>
        internal static Terminal StartTerminal(string pass, out string address, string records = null)
        {
            var random = new Random();
            for (int attempt = 0; ; attempt++)
            {
                address = "127.1." + random.Next(1, 255) + "." + random.Next(1, 255);
                var terminal = new Terminal(address, 8090, pass, records);
                try
                {
                    // A failed start, for example on an address already in use, is swallowed by
                    // the filter for attempts 0 to 9; the eleventh failure is thrown to the test.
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
