using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DataAccess;
using EntityFactories;
using VCLib.Common;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The bank directory handler on the running server: the bank directory update from the file
    /// its setting names, the pay list load from a DBF file, and reference book updates by the
    /// procedure their FIES.NSI_UPDATE record names.
    /// </summary>
    public class BankDirectoryTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public BankDirectoryTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            // As on a client: the records are of their FIES classes.
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
        }

        [Fact]
        public void TheBankDirectoryUpdatesKnownBanksAndAddsNewOnes()
        {
            EntityRecord known = Record("FIES.BANK", "BIC", "044525225", "Name", "Old name", "City", "Old city");
            // The shipped setting names bankdirectory/base.xml in the server's folder.
            Directory.CreateDirectory(Path.Combine(server.Folder, "bankdirectory"));
            File.WriteAllText(Path.Combine(server.Folder, "bankdirectory", "base.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><biks>" +
                "<bik bik=\"044525225\" ks=\"30101810400000000225\" name=\"Банк один\" namemini=\"Один\" city=\"Москва\" dateadd=\"2001-02-03\" datechange=\"\" />" +
                "<bik bik=\"040349602\" ks=\"30101810100000000602\" name=\"Банк два\" namemini=\"\" index=\"350000\" city=\"Краснодар\" dateadd=\"\" datechange=\"2020-05-06\" />" +
                "<bik bik=\"\" name=\"no code\" /></biks>", Encoding.UTF8);

            new Process("UPDATE_BANK_INFO").Run();

            var banks = server.Rows("SELECT \"BankID\"::text, \"BIC\", \"KS\", \"Name\", \"ShortName\", \"City\", \"Idx\", \"CreateDate\", \"EditDate\" FROM \"FIES\".\"BANK\" ORDER BY \"BIC\"");
            Assert.Equal(2, banks.Count);
            Assert.Equal(new object[] { "040349602", "30101810100000000602", "Банк два", DBNull.Value, "Краснодар", "350000", DBNull.Value, new DateTime(2020, 5, 6) }, banks[0].Skip(1));
            Assert.Equal(new object[] { known.PrimaryKey.ToString(), "044525225", "30101810400000000225", "Банк один", "Один", "Москва", DBNull.Value, new DateTime(2001, 2, 3), DBNull.Value }, banks[1]);
        }

        [Fact]
        public void APayListFileBecomesPayListItemsOfTheBankAccountsOrganisation()
        {
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 1");
            Record("FIES.BANK_ACCOUNT", "AccountNumber", "40702810000000000001", "PaymentSource", 2, "Mo", mo);
            EntityRecord user = Record("FIES.USERS");
            byte[] file = Dbf(new[] { "ACCOUNT:C:20", "DATE:D:8", "SUM:N:15:2", "NUMBER:C:10", "RECEIVER:C:40", "PURPOSE:C:60" },
                new object[] { "40702810000000000001", new DateTime(2026, 3, 15), 1234.5m, "17", "Поликлиника 1", "Оплата за март" },
                new object[] { "40702810000000000001", new DateTime(2026, 4, 2), 10m, "18", null, null });

            RunAs(user, new Process("LoadPayListItemProcess", file));

            var items = server.Rows("SELECT i.\"Y\", i.\"M\", i.\"Value\", i.\"PaymentSource\", i.\"Mo\"::text, i.\"Users\"::text, i.\"BankAccount\", " +
                "o.\"OrderDate\", o.\"Number\", o.\"PaymentReceiver\", o.\"PaymentSum\", o.\"Purpose\", o.\"PayListItem\" = i.\"PayListItemID\" " +
                "FROM \"FIES\".\"PAY_LIST_ITEM\" i JOIN \"FIES\".\"PAYMENT_ORDER\" o ON o.\"PaymentOrderID\" = i.\"PaymentOrder\" ORDER BY o.\"Number\"");
            Assert.Equal(2, items.Count);
            Assert.Equal(new object[] { 2026, 3, 1234.5m, 2, mo.PrimaryKey.ToString(), user.PrimaryKey.ToString(), "40702810000000000001",
                new DateTime(2026, 3, 15), "17", "Поликлиника 1", 1234.5m, "Оплата за март", true }, items[0]);
            Assert.Equal(new object[] { 2026, 4, 10m, "18", DBNull.Value }, new[] { items[1][0], items[1][1], items[1][2], items[1][8], items[1][9] });
        }

        [Fact]
        public void APayListFileIsRefusedWhenItIsNoDbfTableOrNamesAnUnknownAccount()
        {
            EntityRecord user = Record("FIES.USERS");
            var notDbf = Assert.Throws<ProcessException>(() => RunAs(user, new Process("LoadPayListItemProcess", Encoding.ASCII.GetBytes("ACCOUNT;SUM\n1;2\n"))));
            Assert.Contains("no DBF table", notDbf.Message);
            var memo = Assert.Throws<ProcessException>(() => RunAs(user, new Process("LoadPayListItemProcess", Dbf(new[] { "NOTE:M:10" }))));
            Assert.Contains("field NOTE is of the type M", memo.Message);
            var unknown = Assert.Throws<ProcessException>(() => RunAs(user, new Process("LoadPayListItemProcess",
                Dbf(new[] { "ACCOUNT:C:20", "DATE:D:8", "SUM:N:15:2", "NUMBER:C:10", "RECEIVER:C:40", "PURPOSE:C:60" },
                    new object[] { "40702810999999999999", new DateTime(2026, 3, 15), 5m, "99", null, null }))));
            Assert.Contains("40702810999999999999", unknown.Message);
            Assert.Empty(server.Rows("SELECT 1 FROM \"FIES\".\"PAYMENT_ORDER\" WHERE \"Number\" = '99'"));
        }

        [Fact]
        public void AReferenceBookFileRunsTheProcedureItsUpdateRecordNames()
        {
            Record("FIES.O001_OKSM", "KOD", "643", "NAME11", "Старое имя");
            EntityRecord update = Record("FIES.NSI_UPDATE", "DictionaryName", "O001", "ProcedureName", "sp_UpdateO001", "Encoding", 1251);
            byte[] xml = Encoding.GetEncoding(1251).GetBytes("<?xml version=\"1.0\" encoding=\"windows-1251\"?><packet><zglv><type>O001</type></zglv>" +
                "<zap><KOD>643</KOD><NAME11>Российская Федерация</NAME11><ALFA2>RU</ALFA2><DATA_UPD>01.02.2020</DATA_UPD></zap>" +
                "<zap><KOD>004</KOD><NAME11>Афганистан</NAME11><ALFA2>AF</ALFA2></zap></packet>");

            var process = new Process("NSIUpdateProcess", update);
            process.SetParameterValue("Content", xml);
            process.SetParameterValue("Filename", "O001.xml");
            process.Run();

            var rows = server.Rows("SELECT \"KOD\", \"NAME11\", \"ALFA2\", \"DATA_UPD\" FROM \"FIES\".\"O001_OKSM\" ORDER BY \"KOD\"");
            Assert.Equal(new object[] { "004", "Афганистан", "AF", DBNull.Value }, rows[0]);
            Assert.Equal(new object[] { "643", "Российская Федерация", "RU", new DateTime(2020, 2, 1) }, rows[1]);
            Assert.Equal(2, rows.Count);

            var dbf = new Process("NSIUpdateProcess", update);
            dbf.SetParameterValue("Content", Dbf(new[] { "KOD:C:3" }, new object[] { "643" }));
            dbf.SetParameterValue("Filename", "O001.dbf");
            Assert.Equal("Загрузка DBF файлов не реализована!", Assert.Throws<Exception>(() => dbf.Run()).Message);
        }

        EntityRecord Record(string dataName, params object[] fieldsAndValues)
        {
            return context.Saved(dataName, false, fieldsAndValues);
        }

        static void RunAs(EntityRecord user, Process process)
        {
            SessionProvider.Instance.CurrentUser = user;
            try
            {
                process.Run();
            }
            finally
            {
                SessionProvider.Instance.CurrentUser = null;
            }
        }

        /// <summary>A dBASE III table in code page 866 with fields "NAME:TYPE:LENGTH[:DECIMALS]".</summary>
        static byte[] Dbf(string[] fields, params object[][] rows)
        {
            Encoding encoding = Encoding.GetEncoding(866);
            var specs = fields.Select(f => f.Split(':')).ToList();
            int recordLength = 1 + specs.Sum(s => int.Parse(s[2]));
            var data = new MemoryStream();
            var writer = new BinaryWriter(data);
            writer.Write(new byte[] { 0x03, 126, 12, 18 });
            writer.Write(rows.Length);
            writer.Write((short)(33 + 32 * specs.Count));
            writer.Write((short)recordLength);
            writer.Write(new byte[17]);
            writer.Write((byte)0x65);
            writer.Write(new byte[2]);
            foreach (string[] spec in specs)
            {
                var name = new byte[11];
                Encoding.ASCII.GetBytes(spec[0]).CopyTo(name, 0);
                writer.Write(name);
                writer.Write((byte)spec[1][0]);
                writer.Write(new byte[4]);
                writer.Write((byte)int.Parse(spec[2]));
                writer.Write((byte)(spec.Length > 3 ? int.Parse(spec[3]) : 0));
                writer.Write(new byte[14]);
            }
            writer.Write((byte)0x0D);
            foreach (object[] row in rows)
            {
                writer.Write((byte)' ');
                for (int i = 0; i < specs.Count; i++)
                {
                    int length = int.Parse(specs[i][2]);
                    string text = row[i] is DateTime ? ((DateTime)row[i]).ToString("yyyyMMdd")
                        : row[i] is decimal ? ((decimal)row[i]).ToString("F" + specs[i][3], System.Globalization.CultureInfo.InvariantCulture).PadLeft(length)
                        : (string)row[i] ?? "";
                    writer.Write(encoding.GetBytes(text.PadRight(length)));
                }
            }
            writer.Write((byte)0x1A);
            return data.ToArray();
        }
    }
}
