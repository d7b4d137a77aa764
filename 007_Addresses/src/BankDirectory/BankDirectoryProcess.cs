/*
 * Registers three named processes and configures how each one runs. NSIUpdateProcess passes an
 * uploaded XML reference file to a stored procedure that is named on the update record.
 * UPDATE_BANK_INFO downloads a bank list, compares each entry with the FIES.BANK record that has
 * the same BIC, and queues Save processes for changed or new banks. LoadPayListItemProcess works
 * in two steps. ConfigureProcess writes the uploaded bytes to a temporary file and queues a stored
 * procedure inside a transaction. ExecuteProcess then imports that file into DBF_PAYMENTS and
 * deletes it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using FIES.Server.Services.Banks;
using VCLib.Common;
using Process = VCLib.Common.Process;
using BankEntity = Caldanix.Bank.BankEntity;
using NsiUpdates;

namespace BankDirectory
{
    public sealed class BankDirectoryProcess : ProcessBase 
    {
        /// <summary>
        /// Keeps the base descriptors and adds these three names; only NSIUpdateProcess is bound to
        /// an entity type, FIES.NSI_UPDATE.
        /// </summary>
        public override List<ProcessDescriptor> GetProcesses()
        {
            var res=base.GetProcesses();
            res.Add(new ProcessDescriptor("NSIUpdateProcess", "FIES.NSI_UPDATE"));
            res.Add(new ProcessDescriptor("UPDATE_BANK_INFO", null));
            res.Add(new ProcessDescriptor("LoadPayListItemProcess", null));
            return res;
        }

        public override void ConfigureProcess(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "NSIUpdateProcess":
                {
                    var nsiUpdate=(NsiUpdateEntity)process.Object;
                    var content= (byte[])process.GetParameterValue("Content");
                    var fileName=(string)process.GetParameterValue("Filename");
                    
                    // The dictionary name, procedure name and encoding are loaded before they are
                    // read below.
                    nsiUpdate.SetAttributes(new AttributeSet(NsiUpdateEntity.DictionaryNameColumn));
                    nsiUpdate.SetAttributes(new AttributeSet(NsiUpdateEntity.ProcedureNameColumn));
                    nsiUpdate.SetAttributes(new AttributeSet(NsiUpdateEntity.EncodingColumn));
                    
                    nsiUpdate.BeginChanges();

                    if (!((Fields.DataField) nsiUpdate.Encoding).IsNull())
                    {
                        nsiUpdate.Encoding.AsInt();
                    }
                    
                    // The branch depends only on the upper-cased extension, so "a.xml" and "a.XML"
                    // both take the XML path; any other extension skips loading and still reports
                    // completion.
                    var ext = Path.GetExtension(fileName).ToUpper();
                    
                    process.SetProcesStatus(0,$"Загрузка справочника {nsiUpdate.DictionaryName.GetText()}");
                    
                    if (ext == ".XML")
                    {
                        // The raw file bytes are passed unchanged as the @Xml parameter of the
                        // procedure named in ProcedureName.
                        var hash = new System.Collections.Hashtable();
                        hash.Add("@Xml", content);
                        DataProcessFactory.CreateProcedure(nsiUpdate.ProcedureName.GetText(), hash).Run();
                    }
                    else if (ext == ".DBF")
                    {
                        throw new Exception("Загрузка DBF файлов не реализована!");
                    }
                        
                    process.SetProcesStatus(100,"Готово...");
                    
                } break;

                case "UPDATE_BANK_INFO":
                {
                    process.SetProcesStatus("Запрос списка банков...");
                    string xml;
                    // The response is decoded as UTF-8; the address comes from the
                    // BankDirectoryUrl app setting, with a built-in default when that setting is
                    // missing.
                    using (var client = new WebClient() {Encoding = Encoding.UTF8})
                    {
                        xml = client.DownloadString(System.Configuration.ConfigurationManager.AppSettings["BankDirectoryUrl"] ?? "http://www.bik-info.ru/base/base.xml");
                    }
                    biks list = null;
                    using (StringReader reader = new StringReader(xml))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(biks));
                        list = (biks) serializer.Deserialize(reader);
                    }

                    List<Process> procs=new List<Process>();
                    
                    // This list is used only for its count in the progress message; the loop
                    // applies the same filter again.
                    var banks = list.BankList
                        .Where(bank => bank.bik != null && bank.bik.Length > 0)
                        .ToList();
                    
                    var counter=0;
                    
                    // Entries with a null or empty BIC are skipped, so they are neither matched
                    // nor created.
                    foreach (var bankInfo in list.BankList.Where(bank=>bank.bik!=null && bank.bik.Length>0))
                    {
                        process.SetProcesStatus($"Обновление информации о банках: {++counter} из {banks.Count}");
                        
                        var request = new DataQuery("FIES.BANK");
                        request.SetAttributes(new AttributeSet(ExpressionType.All));
                        // Looks up existing banks whose BIC equals the incoming one, loading all
                        // attributes so every column can be compared.
                        request.Condition = new BinaryExpression(BankEntity.BicColumn, new ArrayValue(bankInfo.bik)); //ограничение по БИК
                        
                        var bankNotes= request.Execute();
                        
                        // Only an exact single match is updated in place; zero matches, and also
                        // more than one, lead to a new full record being saved.
                        if (bankNotes.Count == 1)
                        {
                            var bankInSystem = (BankEntity) bankNotes[0];
                            
                            var bankInBikInfo = CreateNoteFromBankInformation(bankInfo, false);
                            
                            // Key columns are left out, so the stored record keeps its identity
                            // while every other column can take the incoming value.
                            var enumerators = bankInSystem.Description.GetColumns().Where(description => !description.IsKey());
                            
                            foreach (var dc in enumerators)
                            {
                                var noteData1 = (Fields.DataField) bankInSystem.GetFields()[dc.Name];
                                var noteData2 = (Fields.DataField) bankInBikInfo.GetFields()[dc.Name];

                                var note1 = noteData1.Value;
                                var note2 = noteData2.Value;

                                // A column is skipped when both sides are null or equal; otherwise
                                // the incoming value wins, even when it is null. For example,
                                // stored phone "123" with an empty incoming phone becomes null.
                                if (note1 == null && note2 == null)
                                {
                                    continue;
                                }
                                
                                if (note1 != null && note2 != null)
                                {
                                    if (note1.Equals(note2))
                                    {
                                        continue;
                                    }
                                }
                                noteData1.SetValue(noteData2.Value);
                            }

                            // Only records that the comparison actually modified are saved, which
                            // avoids redundant writes.
                            if (bankInSystem.IsChanged())
                            {
                                procs.Add(new Process("Save", bankInSystem));
                            }
                        }
                        else
                        {
                            var bankInBikInfo = CreateNoteFromBankInformation(bankInfo, true);
                            procs.Add(new Process("Save", bankInBikInfo));
                        }
                    }

                    // Saves are attached as child processes of this process rather than run here,
                    // so they happen after the whole list has been compared.
                    if (procs.Count > 0)
                    {
                        process.SetProcesStatus("Сохранение информации...");
                        procs.ForEach(process.Add);
                    }
                    
                    process.SetProcesStatus(100, "Готово");
                } break;
                
                case "LoadPayListItemProcess":
                {
                    // The uploaded bytes in process.Object are replaced by the temp file path,
                    // which is how ExecuteProcess later finds the file; this case must be
                    // configured first.
                    string path = System.IO.Path.GetTempFileName();
                    System.IO.File.WriteAllBytes(path, (byte[]) process.Object);
                    process.Object = path;
                    var param = new System.Collections.Hashtable();
                    // Passes the synced current time and the current user's key to the procedure.
                    param["@CurrentDateTime"] = AppConfiguration.ConfigDefaults.GetSyncedTime();
                    param["@UserID"] = SessionProvider.Instance.CurrentUser.PrimaryKey;
                    
                    process.Add(DataProcessFactory.CreateProcedure(
                        "dbo.sp_LoadPayListItems"
                        ,param
                        ));
                    // Requests a transaction for the process, which ExecuteProcess then obtains
                    // from TransactionManager for the import.
                    process.NeedTransaction = true;
                    
                    break;
                }
            }
        }

        public override void ExecuteProcess(Process process, ProcessOutput processOutput)
        {
            if (process.Name == "LoadPayListItemProcess")
            {
                var path =(string) process.Object;
                
                CancellationToken token = default(CancellationToken);

                // The import runs on the process's current transaction, so its rows commit or roll
                // back together with the queued procedure.
                var transaction = TransactionManager.GetTransaction(ref token);

                // Imports the temp file as table DBF_PAYMENTS into the database of that
                // transaction's connection.
                var importer = new DbfImporter(new DbfImportSettings()
                {
                    Transaction = transaction,
                    Paths = new List<DbfTableSource> {new DbfTableSource(path, "DBF_PAYMENTS")},
                    OpenXMLMode = true,
                    DatabaseName = transaction.Connection.Database,
                    IdentifierDelimiters = "idb"
                });
                
                try
                {
                    ((IImportRunner) importer).Load();
                }
                finally
                {
                    // The temp file is deleted whether the import succeeds or throws.
                    if (System.IO.File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an unsaved FIES.BANK record from one downloaded entry. The update path uses it
        /// only as a source of values to compare; the insert path (full = true) saves it directly.
        /// Empty strings in most text fields become null, so they compare equal to stored nulls.
        /// </summary>
        private static BankEntity CreateNoteFromBankInformation(Bank bankInfo, bool full)
        {
            var res = (BankEntity) EntityFactories.EntityRecord.Create("FIES.BANK", true);
            res.Bic.SetValue(bankInfo.bik);
            if (full)
            {
                // For new records only, ClearRows is applied right after the BIC is set and before
                // the remaining fields are filled.
                res.ClearRows();
            }
            res.Name.SetValue(bankInfo.name);
            // Name and Ks are copied as given; the other text fields map "" to null.
            res.ShortName.SetValue(bankInfo.namemini.Length == 0 ? null : bankInfo.namemini);
            res.Ks.SetValue(bankInfo.ks);
            res.Address.SetValue(bankInfo.address.Length == 0 ? null : bankInfo.address);
            res.City.SetValue(bankInfo.city.Length == 0 ? null : bankInfo.city);
            res.Idx.SetValue(bankInfo.index.Length == 0 ? null : bankInfo.index);
            res.Okato.SetValue(bankInfo.okato.Length == 0 ? null : bankInfo.okato);
            res.Okpo.SetValue(bankInfo.okpo.Length == 0 ? null : bankInfo.okpo);
            res.Phone.SetValue(bankInfo.phone.Length == 0 ? null : bankInfo.phone);
            res.Regnum.SetValue(bankInfo.regnum.Length == 0 ? null : bankInfo.regnum);

            // Dates must be exactly yyyy-MM-dd, for example "2015-03-01"; any other non-empty text
            // makes ParseExact throw and ends the whole update.
            if (bankInfo.dateadd.Length > 0)
            {
                res.CreateDate.SetValue(DateTime.ParseExact(bankInfo.dateadd, "yyyy-MM-dd",
                    CultureInfo.InvariantCulture));
            }
            else
            {
                ((Fields.DataField) res.CreateDate).SetValue(null);
            }

            if (bankInfo.datechange.Length > 0)
            {
                res.EditDate.SetValue(DateTime.ParseExact(bankInfo.datechange, "yyyy-MM-dd",
                    CultureInfo.InvariantCulture));
            }
            else
            {
                ((Fields.DataField) res.EditDate).SetValue(null);
            }

            return res;
        }
    }
}
