/*
 * Tests Core's SQLite layer with xUnit: the command builders, DbContext's cached connections and
 * the business-layer readers and writers. Each test runs on a sample profile database that the
 * Sandbox makes. The tests build InsertCommand, UpdateCommand, SelectCommand and DeleteCommand
 * objects and pass them to DbContext or to the ContactsBL, ConversationsBL, ParticipantsBL,
 * MessagesBL and ChatsBL methods. They then check the database through box.Scalar and the ids
 * helper. The expected ids and names depend on the rows of the sample profile.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Core.DataObjects;
using Core.SqlLite.Code;
using Core.SqlLite.Code.Commands;
using Core.SqlLite.DbBL;
using Core.SqlLite.Enums;
using Xunit;

namespace DeleteSkypeHistory.Tests
{
    /// <summary>
    /// The SQL builders, DbContext and the table readers/writers on a database made from stubs/sample-profile.sql.
    /// </summary>
    public class SqlLiteTests
    {
        [Fact]
        public void Commands_SelectInsertUpdateDeleteThroughDbContext()
        {
            using (var box = new Sandbox())
            {
                var db = box.MakeProfile().PhysicalPath;

                var insert = new InsertCommand("Contacts");
                insert.ColumnValues.Add(new ColumnValue("id", 10));
                // A value containing an apostrophe must survive the insert and the later delete by
                // value.
                insert.ColumnValues.Add(new ColumnValue("skypename", "eve.o'neil"));
                insert.ColumnValues.Add(new ColumnValue("is_permanent", 1));
                DbContext.ExecuteNonSelectCommand(db, insert);

                var update = new UpdateCommand("Contacts");
                update.ColumnValues.Add(new ColumnValue("fullname", "Eve"));
                update.WhereConditions.Add(new WhereCondition(WhereConditionType.And, "id", "=", 10));
                // The Or condition widens the update to id 4 as well, so two contacts end up named
                // Eve.
                update.WhereConditions.Add(new WhereCondition(WhereConditionType.Or, "id", "=", 4));
                DbContext.ExecuteNonSelectCommand(db, new List<BaseCommand> { update });

                var select = new SelectCommand("Contacts c");
                select.Columns.Add("c.fullname");
                select.Columns.Add("p.convo_id");
                // The left join keeps contacts that have no participant row, which gives the new
                // contact an empty convo_id.
                select.Joins.Add(new JoinElement("left join", "Participants p", "p.identity = c.skypename"));
                // Three filters are joined with And: id in the literal list, id in the subquery of
                // permanent contacts, and is_permanent = 1. Contact 4 is renamed too but drops out
                // by these filters.
                select.WhereConditions.Add(new InWhereCondition(WhereConditionType.And, "c.id", new List<string> { "2", "4", "10" }));
                var sub = new SelectCommand("Contacts");
                sub.Columns.Add("id");
                sub.WhereConditions.Add(new WhereCondition(WhereConditionType.And, "is_permanent", "=", 1));
                select.WhereConditions.Add(new InWhereCondition(WhereConditionType.And, "c.id", sub));
                select.WhereConditions.Add(new WhereCondition(WhereConditionType.And, "c.is_permanent", "=", 1));
                var rows = DbContext.ExecuteSelectCommand(db, select).Rows.Cast<System.Data.DataRow>()
                    .Select(r => r[0] + ":" + r[1]).OrderBy(a => a).ToList();
                // Each join match gives one row, so the contact in two conversations appears
                // twice.
                Assert.Equal(new[] { "Bob Jones:2", "Bob Jones:5", "Eve:" }, rows);

                var delete = new DeleteCommand("Contacts");
                delete.WhereConditions.Add(new WhereCondition(WhereConditionType.And, "skypename", "=", "eve.o'neil"));
                DbContext.ExecuteNonSelectCommand(db, delete);
                // After the new contact is deleted, the table is back to its four sample rows.
                Assert.Equal(4, box.Scalar(new SkypeAccount("", db, false), "select count(*) from Contacts"));
                Assert.Equal("Eve", ContactsBL.GetAllContacts(new SkypeAccount("", db, false)).Single(a => a.id == 4).FullName);

                // Properties that do not apply to a command kind throw NotSupportedException: a
                // delete has no Columns, and an insert has no WhereConditions.
                Assert.Throws<NotSupportedException>(() => delete.Columns);
                Assert.Throws<NotSupportedException>(() => insert.WhereConditions);
            }
        }

        [Fact]
        public void Clone_IsIndependentAndKeepsParameterNames()
        {
            var select = new SelectCommand("Messages");
            select.Columns.Add("id");
            select.Joins.Add(new JoinElement("join", "Conversations", "1 = 1"));
            var sub = new SelectCommand("Participants");
            sub.WhereConditions.Add(new WhereCondition(WhereConditionType.And, "identity", "=", "alice.smith"));
            select.WhereConditions.Add(new InWhereCondition(WhereConditionType.And, "convo_id", sub));

            var clone = (SelectCommand)select.Clone();
            // The clone renders the same SQL and keeps the same parameter names.
            Assert.Equal(select.GetCommandScript(), clone.GetCommandScript());
            Assert.Equal(select.WhereParameters.Select(p => p.ParameterName), clone.WhereParameters.Select(p => p.ParameterName));

            clone.Columns.Add("body_xml");
            clone.Joins.Clear();
            ((InWhereCondition)clone.WhereConditions[0]).Command.WhereConditions.Clear();
            Assert.Single(select.Columns);
            Assert.Single(select.Joins);
            Assert.Single(sub.WhereConditions);
            // The original still renders its IN subquery.
            Assert.Contains(" where convo_id in (", select.GetCommandScript());
        }

        [Fact]
        public void DbContext_RetriesAfterADroppedConnectionAndChecksTables()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                Assert.Equal(4, ContactsBL.GetAllContacts(account).Count);

                // Reads DbContext's private static connection cache by reflection; after one read
                // it holds exactly one connection, for this database.
                var cache = (Dictionary<string, SQLiteConnection>)typeof(DbContext).GetField("_connectionStorage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                // Closing the cached connection outside DbContext makes the next read work only if
                // DbContext reconnects.
                cache.Values.Single().Close();
                Assert.Equal(4, ContactsBL.GetAllContacts(account).Count);

                // A batch whose second insert fails applies nothing, even after the retry.
                var added = new InsertCommand("Contacts");
                added.ColumnValues.Add(new ColumnValue("skypename", "new.contact"));
                var duplicate = new InsertCommand("Contacts");
                duplicate.ColumnValues.Add(new ColumnValue("id", 1));
                // Id 1 already exists, so the second insert fails with SQLiteException.
                Assert.Throws<SQLiteException>(() => DbContext.ExecuteNonSelectCommand(account.PhysicalPath, new List<BaseCommand> { added, duplicate }));
                Assert.Equal(0, box.Scalar(account, "select count(*) from Contacts where skypename = 'new.contact'"));

                Assert.Contains("history_horizon", DbContext.GetTableColumns(account.PhysicalPath, "Conversations"));
                Assert.True(DbContext.AreColumnsInTable(account.PhysicalPath, "Chats", new[] { "id", "state_data" }));
                // Column names are matched with case: 'ID' is not found although 'id' exists.
                Assert.False(DbContext.AreColumnsInTable(account.PhysicalPath, "Chats", new[] { "ID" }));

                Assert.True(DbContext.IsPossibleToOpenConnection(account.PhysicalPath));
                // SQLite reads a file only at the first query, so only a path it cannot open gives false.
                Assert.False(DbContext.IsPossibleToOpenConnection(Path.Combine(box.Root, "missing", "main.db")));
            }
        }

        [Fact]
        public void Conversations_AreReadWithTheirContacts()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();

                // Only one-to-one conversations are returned; group conversation 5 is not among
                // them.
                Assert.Equal(new[] { "alice.smith", "bob.jones", "carol.white" }, ConversationsBL.GetOneToOneConversations(account).Select(a => a.Identity).OrderBy(a => a));
                Assert.Equal(new long[] { 2, 5 }, ConversationsBL.GetConversationsByIds(account, new List<string> { "2", "5" }).Select(a => a.Id).OrderBy(a => a));
                Assert.Equal("Weekend plans", ConversationsBL.GetConversationById(account, 5).Identity_FullName);
                // An unknown id gives null rather than throwing.
                Assert.Null(ConversationsBL.GetConversationById(account, 99));
                // Lookup by identity returns a list, which here holds one conversation, id 4.
                Assert.Equal(4, ConversationsBL.GetConversationByIdentity(account, "dave.stranger").Single().Id);
                // The owner is filtered out, so conversations 1 and 2 yield one contact each and
                // group 5 yields two.
                Assert.Equal(new[] { "alice.smith", "bob.jones", "alice.smith", "bob.jones" }.OrderBy(a => a),
                    ParticipantsBL.GetParticipantsExcludingSkypeOwner(account).Where(a => a.ConvoId == 1 || a.ConvoId == 2 || a.ConvoId == 5).Select(a => a.Identity).OrderBy(a => a));

                // An empty identity list and a MinValue to MaxValue range take every contact over
                // all time. Four one-to-one conversations come back, each with the groups its
                // contact shares: one contact is in group 5, another in none.
                var all = ConversationsBL.GetContactsGroupConversations(account, new List<string>(), DateTime.MinValue, DateTime.MaxValue);
                Assert.Equal(4, all.Count);
                Assert.Equal(new long[] { 5 }, all.Single(a => a.OneToOneConversation.Identity == "bob.jones").GroupConversations.Select(a => a.Id));
                Assert.Empty(all.Single(a => a.OneToOneConversation.Identity == "carol.white").GroupConversations);

                // Carol has no messages in the last hour; Bob has one in the group only.
                var lastHour = ConversationsBL.GetContactsGroupConversations(account, new List<string> { "bob.jones", "carol.white" }, DateTime.Now.AddHours(-1), DateTime.Now);
                Assert.True(lastHour.Single(a => a.OneToOneConversation.Identity == "bob.jones").OneToOneConversation.ContainsMessages);
                Assert.False(lastHour.Single(a => a.OneToOneConversation.Identity == "carol.white").OneToOneConversation.ContainsMessages);
            }
        }

        [Fact]
        public void GetMessageByConvo_OldestFirstWithAndWithoutRange()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                var alice = ConversationsBL.GetConversationById(account, 1);

                // Null from and to read the whole conversation, oldest first.
                var all = MessagesBL.GetMessageByConvo(account, alice, null, null);
                Assert.Equal(new long[] { 1, 2, 3, 4, 5, 6 }, all.Select(a => a.Id));
                // AuthorDisplay is filled for both sides, but Contact is filled only for messages
                // from the contact, not for those from the owner.
                Assert.Equal("Alice Smith", all[0].AuthorDisplay);
                Assert.Equal("Sample Owner", all[1].AuthorDisplay);
                Assert.Equal("alice.smith", all[0].Contact.SkypeName);
                Assert.Null(all[1].Contact);

                var lastHour = MessagesBL.GetMessageByConvo(account, alice, DateTime.Now.AddHours(-1), DateTime.Now);
                // With the last-hour range only messages 4 to 6 remain, still oldest first.
                Assert.Equal(new long[] { 4, 5, 6 }, lastHour.Select(a => a.Id));
                // Conversations with any message in the range are 1, 2 and 5.
                Assert.Equal(new long[] { 1, 2, 5 }, MessagesBL.GetDistinctConvoIdsByFilter(account, DateTime.Now.AddHours(-1), DateTime.Now).OrderBy(a => a));
            }
        }

        [Fact]
        public void DeleteSkypeHistory_OneContactInARange()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                var bob = ConversationsBL.GetConversationById(account, 2);
                // filterTime is separate from the range end and becomes the conversation's
                // history_horizon.
                var filterTime = DateTime.Now;

                MessagesBL.DeleteSkypeHistory(account, bob, DateTime.Now.AddHours(-1), DateTime.Now, filterTime);

                // Bob's messages in the last hour (his chat and the group) go; older ones and others stay.
                Assert.Equal("1,2,3,4,5,6,7,9,10,11", string.Join(",", ids(box, account, "Messages")));
                Assert.Equal("1,2", string.Join(",", ids(box, account, "Chats")));
                Assert.Equal("1,2", string.Join(",", ids(box, account, "Calls")));
                Assert.Equal(Core.Code.SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(filterTime), box.Scalar(account, "select history_horizon from Conversations where id = 2"));
                // The cleared conversation's last_message_id drops to 0, while conversation 1
                // keeps its pointer to message 6.
                Assert.Equal(0, box.Scalar(account, "select last_message_id from Conversations where id = 2"));
                Assert.Equal(6, box.Scalar(account, "select last_message_id from Conversations where id = 1"));
            }
        }

        [Fact]
        public void DeleteSkypeHistory_AllContactsWithoutRange()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                var alice = ConversationsBL.GetConversationById(account, 1);

                // With no range, every message, chat and call of conversation 1 goes, which leaves
                // messages 7 to 10.
                MessagesBL.DeleteSkypeHistory(account, alice, null, null, DateTime.Now);
                Assert.Equal("7,8,9,10", string.Join(",", ids(box, account, "Messages")));
                Assert.Equal("2", string.Join(",", ids(box, account, "Chats")));
                Assert.Equal("2", string.Join(",", ids(box, account, "Calls")));

                // A null conversation applies the deletion to every conversation and empties all
                // three tables.
                MessagesBL.DeleteSkypeHistory(account, null, null, null, DateTime.Now);
                Assert.Equal(0, box.Scalar(account, "select count(*) from Messages") + box.Scalar(account, "select count(*) from Chats") + box.Scalar(account, "select count(*) from Calls"));
                // The sum is 0 only when every conversation's message pointer and inbox timestamp
                // have been reset to 0.
                Assert.Equal(0, box.Scalar(account, "select sum(last_message_id) + sum(inbox_timestamp) from Conversations"));
            }
        }

        [Fact]
        public void ChatsAndConversations_AreUpdated()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();

                // Clears friendly names and life signs, and the test expects three chats to carry
                // the fixed state_data checked below.
                ChatsBL.DeactivateChats(account);
                Assert.Equal(0, box.Scalar(account, "select count(*) from Chats where friendlyname <> '' or lifesigns <> 0"));
                Assert.Equal(3, box.Scalar(account, "select count(*) from Chats where hex(state_data) = '000000000000000400000000'"));

                var newDate = new DateTime(2020, 5, 1, 12, 0, 0, DateTimeKind.Local);
                // Only the conversation's id, 3, decides which row is updated; its other fields
                // are left empty.
                ConversationsBL.UpdateConversationsDates(account.PhysicalPath, newDate, new ConversationDO(3, "", "", "", 1));
                Assert.Equal(Core.Code.SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(newDate), box.Scalar(account, "select last_activity_timestamp from Conversations where id = 3"));

                // A schema without some of the columns: only those that are there are cleared.
                box.Scalar(account, "create table Old (id integer); alter table Conversations rename to Full; create table Conversations (id integer, last_message_id integer); insert into Conversations values (1, 7); select 0");
                // Closing the cached connections makes the next call open the file afresh after
                // the schema change.
                DbContext.CloseConnections();
                // Null arguments apply the clearing to every conversation.
                ConversationsBL.ClearConversationsMessageReferences(account.PhysicalPath, null, null, null);
                Assert.Equal(0, box.Scalar(account, "select last_message_id from Conversations"));
            }
        }

        /// <summary>
        /// Returns a table's ids one at a time in ascending order, through limit and offset
        /// queries, because Scalar returns a single value. It issues one query more than the row
        /// count.
        /// </summary>
        private static IEnumerable<long> ids(Sandbox box, SkypeAccount account, string table)
        {
            var count = box.Scalar(account, "select count(*) from " + table);
            for (int i = 0; i < count; i++)
                yield return box.Scalar(account, "select id from " + table + " order by id limit 1 offset " + i);
        }
    }
}
