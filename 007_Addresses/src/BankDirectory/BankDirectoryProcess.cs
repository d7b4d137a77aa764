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

namespace BankDirectory
{
    public sealed class BankDirectoryProcess : ProcessBase 
    {
        public override List<ProcessDescriptor> GetProcessInfos()
        {
            var res=base.GetProcessInfos();
            res.Add(new ProcessDescriptor("NSIUpdateProcess", "FIES.NSI_UPDATE"));
            res.Add(new ProcessDescriptor("UPDATE_BANK_INFO", null));
            res.Add(new ProcessDescriptor("LoadPayListItemProcess", null));
            return res;
        }

        public override void ExecuteProcess(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "NSIUpdateProcess":
                {
                    var nsiUpdate=(DictionaryDocument)process.Object;
                    var content= (byte[])process.GetParameterValue("Content");
                    var fileName=(string)process.GetParameterValue("Filename");
                    
                    nsiUpdate.LoadOptions().Include(DictionaryDocument.UpdatePackBook);
                    nsiUpdate.LoadOptions().Include(DictionaryDocument.UpdatePackUserName);
                    nsiUpdate.LoadOptions().Include(DictionaryDocument.UpdatePackUserFullName);
                    
                    nsiUpdate.BeginChanges();

                    if (!((EntityField) nsiUpdate.CodePage()).IsNull())
                    {
                        nsiUpdate.CodePage().GetValue();
                    }
                    
                    var ext = Path.GetExtension(fileName).ToUpper();
                    
                    process.SetProcesStatus(0,$"Загрузка справочника {nsiUpdate.NsiType().GetText()}");
                    
                    if (ext == ".XML")
                    {
                        var hash = new System.Collections.Hashtable();
                        hash.Add("@Xml", content);
                        DataProcessFactory.FromDbProcedure(nsiUpdate.UpdateProcedure().GetText(), hash).Run();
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
                    using (var client = new WebClient() {Encoding = Encoding.UTF8})
                    {
                        xml = client.DownloadString("http://www.bik-info.ru/base/base.xml");
                    }
                    biks list = null;
                    using (StringReader reader = new StringReader(xml))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(biks));
                        list = (biks) serializer.Deserialize(reader);
                    }

                    List<Process> procs=new List<Process>();
                    
                    var banks = list.BankList
                        .Where(bank => bank.bik != null && bank.bik.Length > 0)
                        .ToList();
                    
                    var counter=0;
                    
                    foreach (var bankInfo in list.BankList.Where(bank=>bank.bik!=null && bank.bik.Length>0))
                    {
                        process.SetProcesStatus($"Обновление информации о банках: {++counter} из {banks.Count}");
                        
                        var request = new EntityRequest("FIES.BANK");
                        request.AddSelection(new EntityChange(ColumnRef.All));
                        request.Condition = new CommandParameter(BankEntity.BIK, new ValueExpression(bankInfo.bik)); //ограничение по БИК
                        
                        var bankNotes= request.Fetch();
                        
                        if (bankNotes.Count == 1)
                        {
                            var bankInSystem = (BankEntity) bankNotes[0];
                            
                            var bankInBikInfo = CreateNoteFromBankInformation(bankInfo, false);
                            
                            var enumerators = bankInSystem.Description.GetFields().Where(description => description.GetOrdinal() >= 0);
                            
                            foreach (var dc in enumerators)
                            {
                                var noteData1 = (EntityField) bankInSystem.Fields()[dc];
                                var noteData2 = (EntityField) bankInBikInfo.Fields()[dc];

                                var note1 = noteData1.Value;
                                var note2 = noteData2.Value;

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

                            if (bankInSystem.IsChanged())
                            {
                                procs.Add(BankProcessFactory.FromEntity(bankInSystem));
                            }
                        }
                        else
                        {
                            var bankInBikInfo = CreateNoteFromBankInformation(bankInfo, true);
                            procs.Add(ResultFactory.FromEntity(bankInBikInfo));
                        }
                    }

                    if (procs.Count > 0)
                    {
                        process.SetProcesStatus("Сохранение информации...");
                        EntityStore.ExecuteList(procs, false);
                    }
                    
                    process.SetProcesStatus(100, "Готово");
                } break;
                
                case "LoadPayListItemProcess":
                {
                    string path = System.IO.Path.GetTempFileName();
                    System.IO.File.WriteAllBytes(path, (byte[]) process.Object);
                    process.Object = path;
                    var param = new System.Collections.Hashtable();
                    param["@CurrentDateTime"] = SessionContext.GetSessionDate();
                    param["@UserID"] = ((IUserContext) SessionContext.GetAccount()).GetRole().GetId();
                    
                    process.Add(DataProcessFactory.FromDbProcedure(
                        "dbo.sp_LoadPayListItems"
                        ,param
                        ));
                    process.NeedTransaction = true;
                    
                    break;
                }
            }
        }

        public override void ExecuteLoadPayList(Process process, ProcessOutput processOutput)
        {
            if (process.Name == "LoadPayListItemProcess")
            {
                var path =(string) process.Object;
                
                CancellationToken token = default(CancellationToken);

                var transaction = TransactionManager.GetTransaction(ref token);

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
                    if (System.IO.File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
            }
        }

        private static BankEntity CreateNoteFromBankInformation(Bank bankInfo, bool full)
        {
            var res = (BankEntity) PlanEntity.Create("FIES.BANK", bankInfo.bik);
            if (full)
            {
                res.ClearRows();
            }
            res.FullName().Set(bankInfo.name);
            res.ShortName().Set(bankInfo.namemini.Length == 0 ? null : bankInfo.namemini);
            res.Correspondent().Set(bankInfo.ks);
            res.Address().Set(bankInfo.address.Length == 0 ? null : bankInfo.address);
            res.CityName().Set(bankInfo.city.Length == 0 ? null : bankInfo.city);
            res.Index().Set(bankInfo.index.Length == 0 ? null : bankInfo.index);
            res.Okato().Set(bankInfo.okato.Length == 0 ? null : bankInfo.okato);
            res.Okpo().Set(bankInfo.okpo.Length == 0 ? null : bankInfo.okpo);
            res.Phone().Set(bankInfo.phone.Length == 0 ? null : bankInfo.phone);
            res.RegNum().Set(bankInfo.regnum.Length == 0 ? null : bankInfo.regnum);

            if (bankInfo.dateadd.Length > 0)
            {
                res.DateActivate().SetDate(DateTime.ParseExact(bankInfo.dateadd, "yyyy-MM-dd",
                    CultureInfo.InvariantCulture));
            }
            else
            {
                ((EntityField) res.DateActivate()).SetNull(true);
            }

            if (bankInfo.datechange.Length > 0)
            {
                res.DateUpdate().SetDate(DateTime.ParseExact(bankInfo.datechange, "yyyy-MM-dd",
                    CultureInfo.InvariantCulture));
            }
            else
            {
                ((EntityField) res.DateUpdate()).SetNull(true);
            }

            return res;
        }
    }
}
