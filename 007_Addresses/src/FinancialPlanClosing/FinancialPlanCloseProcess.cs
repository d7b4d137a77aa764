/*
 * Closes a financial plan. For one header record it runs one data query per plan group and turns
 * each matching row into a close item with its coefficients, monthly amounts, per-tariff values
 * and monthly tariffs, queuing each as an insert under the running process. ExecuteProcess builds
 * the shared lookup maps once, sends the groups through GetRelatedProcesses in parallel, then
 * numbers the collected inserts with a progress percentage. HandleStage acts on the names
 * registered by GetSubscriptions: before a delete of the header it adds a stored-procedure call to
 * the transaction, and after each numbered insert it reports the percentage on the head process.
 */
#pragma warning disable 1591

namespace FinancialPlanClosing
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Linq;
	using System.Reflection;
	using System.Threading.Tasks;
	
	using VCLib.Common;
	using VCLib.Common.Logging;
	using ISTpFinClose = TpFinCloseModels.TpFinCloseEntity;
	using ODataQuery = DataRequest;
	
	using PriteTra.Expression;
	using FieldDescription = DataObjects.FieldDefinition;
	using ColumnRef = ExpressionType;
	using CoefficientWeight = RoundingRates.RoundingRule;
	
	
	/// <summary>
	/// <para>Обработчик процесса "Утверждение финансового плана".</para>
	/// </summary>
	public sealed class FinancialPlanCloseProcess: ProcessBase
	{
		/// <summary>Параметры бизнес-процесса "Утверждение финансового плана"</summary>
		public override System.Collections.Generic.List<ProcessDescriptor> GetProcesses()
		{
			// Keeps the base registrations and adds the name that ExecuteProcess checks for.
			List<ProcessDescriptor> processnames = base.GetProcesses();
			//Имя бизнес-процесса "Утверждение финансового плана"
			processnames.Add(new ProcessDescriptor("TpFinCloseProcessName", "FIES.TP_FIN_CLOSE"));
			
			return processnames;
		}
		
		/// <summary>Перечень процессов, связанных с утверждением финансового плана</summary>
		public override List<ProcessDescriptor> GetSubscriptions()
		{
			// These are the names HandleStage reacts to: a Delete of the header at Prepare, and a
			// KERNEL_INSERT of any of the four child tables that ExecuteProcess queues, at
			// Executed.
			List<ProcessDescriptor> relatedprocnames = base.GetSubscriptions();

			relatedprocnames.Add(new ProcessDescriptor("Delete", "FIES.TP_FIN_CLOSE"));
			relatedprocnames.Add(new ProcessDescriptor("KERNEL_INSERT", "FIES.TP_FIN_CLOSE_ITEM"));
			relatedprocnames.Add(new ProcessDescriptor("KERNEL_INSERT", "FIES.TP_FIN_CLOSED_COEF"));
			relatedprocnames.Add(new ProcessDescriptor("KERNEL_INSERT", "FIES.TP_FIN_CLOSED_VALUE"));
			relatedprocnames.Add(new ProcessDescriptor("KERNEL_INSERT", "FIES.TP_FIN_CLOSED_MONTHS"));

			return relatedprocnames;
		}

		/// <summary>Выполняет обработку полученного сообщения</summary>
		public override void ExecuteProcess(Process process, ProcessOutput output)
		{
			// Any other process name passes through with nothing done.
			if (process.Name == "TpFinCloseProcessName")
			{
				try
				{
					var tpclose = (ISTpFinClose)process.Object;
					// queries holds one data query per plan group id, and mappingoutput holds,
					// under the same ids, the positions of the coefficient, month and tariff
					// columns in that query's rows; GetRelatedProcesses looks the group up by this
					// key in both.
					var queries = (Dictionary<Guid, ODataQuery>)process.GetParameterValue("TpFinQueriesParamName");
					var mappingoutput = (Dictionary<Guid, TpFinClose.TpFinCloseService.TpFinIndexMap>)process.GetParameterValue("TpFinResultMappingParamName");

					//получаем соответсвие элементов для значений Строк.
					var modelitemsourcemap = Fies.Planning.PeriodCache.GetPathsByName("FIES.PLAN_ITEM", false, Fies.Planning.PeriodCache.ItemFlags.None);
					// Inverted map from the field definition of a plan item path back to its key,
					// so a query column can be matched to a plan item by its resolved definition.
					var sourcemodelitemmap = new Dictionary<FieldDescription, Guid>();

					foreach (var kvp in modelitemsourcemap)
					{
						// Add throws when two keys resolve to equal definitions.
						sourcemodelitemmap.Add(EntityFactories.EntityRecord.CreateByPath("FIES.PLAN_ITEM", kvp.Value), kvp.Key);
					}

					//получаем соответсвие элементов для значений колонок.
					var localvaluecolumnsourcemap = Fies.Planning.PeriodCache.GetPathsByName("FIES.TP_FIN_CLOSE_ITEM", false, Fies.Planning.PeriodCache.ItemFlags.None);
					process.DisableSorting = true;
					process.DisableMoving = true;

					var relatedprocesses = new List<Process>();
					int processNumber = 0;
					// Each section works on its own clone of the header, so the close items it
					// adds go to that clone; the context and the three maps are passed to every
					// section alike.
					Parallel.ForEach(queries, (kvp) => 
					{
						var sectionprocesses = GetRelatedProcesses(kvp, (ISTpFinClose)tpclose.SimpleClone(), tpclose.GetContext(), mappingoutput, sourcemodelitemmap, localvaluecolumnsourcemap);

						// The lock guards both the shared list and the counter. The list ends up
						// in the order the sections finish, but the inserts of one section stay
						// together and in their built order.
						lock (relatedprocesses)
						{
							relatedprocesses.AddRange(sectionprocesses);
					
							process.SetProcesStatus(string.Format("Формирование записей утвержденного финансового плана, обработано разделов: {0} из {1}", ++processNumber, queries.Count));
						}
					});

					for(int i = 0; i < relatedprocesses.Count; i++)
					{
						var relProcess = relatedprocesses[i];
						// Each queued insert carries its position as a percentage, and HandleStage
						// reports this while saving. For example, item 50 of 200 gives 25.
						relProcess.SetParameterValue("ClosingPercent", (int)Math.Round((decimal)i / relatedprocesses.Count * 100M));
						// Inserts are added to the head process only after every section has
						// finished, so a failing section leaves none of them queued.
						process.Add(relProcess);
					}
				}
				catch (AggregateException ee)
				{
					// Parallel.ForEach wraps failures of its bodies in an AggregateException; each
					// inner failure is logged, and returning true marks them all handled so Handle
					// does not rethrow.
					ee.Handle((e) =>
					{
						AppLogger.Instance.Write(e.ToString(), "TpFinCloseProcessName", LogLevel.Error);
						return true;
					});
					// Only the first inner exception is kept as the cause; any others appear only
					// in the log.
					throw new Exception("Ошибка выполнения процесса утверждения финансового плана", ee.InnerException);
				}
				catch (Exception ex)
				{
					// Failures outside the parallel loop, such as a parameter of an unexpected
					// type in the casts above, are wrapped the same way.
					throw new Exception("Ошибка выполнения процесса утверждения финансового плана", ex);
				}
			}
		}

		/// <summary>
		/// Builds the insert processes for one plan group. It resolves which query columns hold
		/// copied fields, the organisation and the subprogram, runs the query, and for each row
		/// whose item is found in the group emits a close item followed by its coefficient,
		/// monthly, value and tariff records.
		/// </summary>
		static private List<Process> GetRelatedProcesses(KeyValuePair<Guid, ODataQuery> query,
														 ISTpFinClose headprocess,
														 DataAccess.DataContext context,
														 Dictionary<Guid, TpFinClose.TpFinCloseService.TpFinIndexMap> mappingoutput,
														 Dictionary<FieldDescription, Guid> sourcemodelitemmap,
														 Dictionary<Guid, Path> localvaluecolumnsourcemap)
		{
			ExpressionList headqueryvalue = query.Value.Fields as ExpressionList;
			if (headqueryvalue == null)
			{
				throw new Exception("Свойство Value запроса должно быть LexemList");
			}

			var frgroup = context.Find("FIES.TP_FIN_GROUP", query.Key) as TpFinGroups.TpFinGroupEntity;

			if (frgroup == null)
			{
				throw new Exception(string.Format(@"В хранилище обрабатываемого объекта не найдена ""{0}"" с идентификатором, ""{1}""", "Группа финансового плана", query.Key));
			}

			// Throws KeyNotFoundException if the mapping has no entry for this group.
			var valuesmap = mappingoutput[query.Key];
			// Maps a close item field path to the query column that fills it; if two columns
			// resolve to the same path, the later column wins.
			var skipedlexems = new Dictionary<Path, int>();
			int? mocolumnindex = null;
			int? subprogramcolumnindex = null;

			for (int i = 0; i < headqueryvalue.Count; i++)
			{
				var lexem = headqueryvalue[i];
				// Coefficient and month columns are read through valuesmap later, so only the
				// other columns are classified here.
				if (!(valuesmap.CoefIndexes.Contains(i) || valuesmap.MonthsIndexes.ContainsKey(i)))
				{
					Path lexempath = null;

					// Only column references and paths can be resolved to a field; other
					// expressions are ignored.
					if (lexem is ColumnRef)
					{
						lexempath = new Path((ColumnRef)lexem);
					}
					else if(lexem is Path)
					{
						lexempath = (Path)lexem;
					}

					if(lexempath != null)
					{ 
						var modelelementsource = EntityFactories.EntityRecord.CreateByPath(query.Value.EntityName, lexempath);
						Guid localvaluecolumnhashkey;
						// A column that matches a plan item field is copied into the close item
						// field stored under the same key in localvaluecolumnsourcemap; indexing
						// that map throws if the key is absent.
						if (sourcemodelitemmap.TryGetValue(modelelementsource, out localvaluecolumnhashkey))
						{
							skipedlexems[localvaluecolumnsourcemap[localvaluecolumnhashkey]] = i;
						}
						else if (modelelementsource.Equals(EntityFactories.EntityRecord.GetSectionByName("FIES.PLAN").GetField("Mo")))
						{
							mocolumnindex = i;
						}
						else if (modelelementsource.Equals(EntityFactories.EntityRecord.GetSectionByName("FIES.PLAN_VALUE").GetField(PlanValues.PlanValue.SubprogrammColumn.Name)))
						{
							subprogramcolumnindex = i;
						}
					}
				}
			}

			// Every close item is linked to the organisation, so its column is required, while a
			// missing subprogram column is allowed.
			if (!mocolumnindex.HasValue)
			{
				throw new Exception("Не удалось найти ссылку на медицинскую организацию");
			}

			var relatedProcesses = new List<Process>();
			using (var queryService = new QueryExecutor(query.Value, null))
			{
				using (var reader = (System.Data.Common.DbDataReader)queryService.ExecuteReader(null))
				{
					while (reader.Read())
					{
						var rowValues = new object[reader.FieldCount];

						reader.GetValues(rowValues);
						// Index of the column for the group type's plan section key, shifted by
						// the type's CalcType value; for example, key column 3 with CalcType 2
						// reads the item code from column 5. The lookup throws if that key column
						// was not classified above.
						var amountindex = skipedlexems[localvaluecolumnsourcemap[(Guid)frgroup.TpFinTypeLink.GetTpFinType().GetPlanSection().PrimaryKey]];
						amountindex += frgroup.TpFinTypeLink.GetTpFinType().CalcType.AsInt();

						// Matches the row to an item of the group by comparing the item's
						// dictionary text with the cell's string form, ignoring case; a row with
						// no match produces no records.
						var sprcatalog = frgroup.TpFinItems.Cast<FinancePlan.Items.CommissionItem>()
												 .Where(e => string.Equals(e.DictionaryID().GetText(), string.Format("{0}", rowValues[amountindex]), StringComparison.InvariantCultureIgnoreCase))
												 .FirstOrDefault();

						if (sprcatalog != null)
						{
							// The new close item goes into the section's header clone, and its
							// KERNEL_INSERT is queued before the child records built from it.
							var tpclosing = (Finance.CloseItems.TpFinCloseItemEntity)headprocess.GetTpFinCloseItems().AddNew();
							
							tpclosing.Item = (FinancePlan.Items.CommissionItem)sprcatalog.SimpleClone();
							tpclosing.Month = (Fies.Organizations.AccountInfo)tpclosing.GetContext().Find("FIES.MO", rowValues[mocolumnindex.Value]);
							
							// Only when CalcType moved the index past the key column does that
							// cell also fill the tariff-dependent setting; a cell that is not a
							// Guid gives null.
							if (amountindex > skipedlexems[localvaluecolumnsourcemap[(Guid)frgroup.TpFinTypeLink.GetTpFinType().GetPlanSection().PrimaryKey]])
							{
								tpclosing.SetFieldValue(Finance.CloseItems.TpFinCloseItemEntity.TariffDependSettingIdKey, rowValues[amountindex] as Guid?);
							}

							if (subprogramcolumnindex.HasValue)
							{
								tpclosing.Subprogram = (Caldanix.Subprogramms.ConfigRow)tpclosing.GetContext().Find("FIES.SUBPROGRAMM", rowValues[subprogramcolumnindex.Value]);
							}

							// Each classified column is converted through the context to the value
							// type of its target field before it is set.
							foreach (var skipedlexem in skipedlexems)
							{
								var fieldmetadata = (DataObjects.FieldDefinition)EntityFactories.EntityRecord.CreateByPath(tpclosing.GetDataName(), skipedlexem.Key);
								tpclosing.SetFieldValue(skipedlexem.Key, tpclosing.GetContext().ConvertValue(fieldmetadata.ValueType, rowValues[skipedlexem.Value]));
							}

							relatedProcesses.Add(new Process("KERNEL_INSERT", tpclosing));

							var relmodelitems = new List<CoefficientWeight>();
							// Each coefficient entry points at its weight column. The column just
							// before it holds the group coefficient id, and for a percent-type
							// coefficient the column just after holds its default.
							for (int mapIndex = 0; mapIndex < valuesmap.CoefIndexes.Count; mapIndex++)
							{
								int sourceIndex = valuesmap.CoefIndexes[mapIndex];
								var relModelItem = context.Find("FIES.TP_FIN_GROUP_COEF", rowValues[sourceIndex - 1]) as FinGroupCoef.TpFinGroupCoefEntity;

								if (relModelItem == null)
								{
									throw new Exception(string.Format(@"В хранилище обрабатываемого объекта не найден ""{0}"" с идентификатором, ""{1}""", "Коэффициент фин. плана", rowValues[sourceIndex - 1]));
								}

								// A null weight counts as 1 in the rounding rule but is stored as
								// null on the closed coefficient.
								var weightvalue = rowValues[sourceIndex] as decimal?;
								var weight = weightvalue ?? decimal.One;
								object defaultvalue = null;
								int? coefmokey = relModelItem.Coefficient.RoundingAmount().IsNull() ? (int?)null : relModelItem.Coefficient.RoundingAmount().AsInt();
								// Type 0 is a plain weight. Any other type is a percent rule whose
								// default is 1 when the cell is DBNull.
								if (relModelItem.Coefficient.CoefficientType().AsInt() == 0)
								{ 
									relmodelitems.Add(new CoefficientWeight(weight, coefmokey));
								}
								else
								{
									defaultvalue = rowValues[sourceIndex + 1];
									if (defaultvalue == DBNull.Value)
									{
										defaultvalue = decimal.One;
									}

									relmodelitems.Add(new PercentRoundingRates.PercentRoundingRule(weight, coefmokey, (decimal)defaultvalue));
									// Skips the next coefficient entry, so a percent coefficient
									// uses two entries of CoefIndexes.
									mapIndex++;
								}

								// A closed coefficient record is written for every coefficient,
								// plain or percent.
								var valueItem = (TpFinClosedCoefModels.TpFinClosedCoefEntity)tpclosing.ClosedCoefs.AddNew();

								valueItem.SetFieldValue(TpFinClosedCoefModels.TpFinClosedCoefEntity.CoefValueKey, weightvalue);

								valueItem.SetFieldValue(TpFinClosedCoefModels.TpFinClosedCoefEntity.TpFinGroupCoefKey, relModelItem.PrimaryKey);
								valueItem.GetCoefficientType().SetValue(relModelItem.Coefficient.CoefficientType().AsInt());
								valueItem.SetTpFinGroupCoef((FinGroupCoef.TpFinGroupCoefEntity)relModelItem.SimpleClone());

								if (defaultvalue != null)
								{
									valueItem.GetPercentValue().SetValue((decimal)defaultvalue);
								}

								relatedProcesses.Add(new Process("KERNEL_INSERT", valueItem));
							}

							//расчет данных с учтем коэффициентов
							var coefficientedAmounts = new Dictionary<Guid, decimal>();
							// Per tariff key, the coefficiented sum and the plain volume over all
							// months start at zero, so the += below always finds its key.
							var coefficientedContentedAmounts = new Dictionary<Guid, decimal>();
							// Holds the effective per-unit coefficient for each month column name
							// and tariff key; Add throws if two month columns share a name.
							var coefAmountProperties = new Dictionary<string, Dictionary<Guid, decimal>>();

							foreach (var key in valuesmap.TarifIndexes.Keys)
							{
								coefficientedAmounts[key] = decimal.Zero;
								coefficientedContentedAmounts[key] = decimal.Zero;
							}

							foreach (var coefProp in valuesmap.MonthsIndexes.Values)
							{
								coefAmountProperties.Add(coefProp, new Dictionary<Guid, decimal>());
							}
							
							var closedMonthes = (TpFinClosedMonthsModels.TpFinClosedMonthsEntity)tpclosing.GetContext().Create("FIES.TP_FIN_CLOSED_MONTHS", true);
							tpclosing.ClosedMonths = closedMonthes;

							// A month column's key is the first of that month's volume columns,
							// one per tariff in TarifIndexes order, and each tariff's measure is
							// read at its first month column plus the zero-based month. For
							// example, month key 10 with two tariffs reads volumes at 10 and 11,
							// and a tariff at 20 in period 4 reads its measure at 23.
							foreach (var column in valuesmap.MonthsIndexes)
							{
								decimal cuurentAmount = decimal.Zero;
								var month = Fies.Planning.PeriodCache.GetPeriodNumber(column.Value) - 1;
								int number = 0;

								foreach (var row in valuesmap.TarifIndexes)
								{
									decimal localcoeficientedvalue = decimal.Zero;
									decimal localvalue = (rowValues[column.Key + number++] as decimal?).GetValueOrDefault();
									var measureValue = rowValues[row.Value + month];

									// A decimal measure is used directly as the rate: the amount
									// is volume times rate, rounded to 2 places away from zero,
									// and the rate becomes the coefficient.
									if (measureValue is decimal)
									{
										var measureValueDecimal = (decimal)measureValue;

										localcoeficientedvalue = Math.Round(localvalue * measureValueDecimal, 2, MidpointRounding.AwayFromZero);
										coefAmountProperties[column.Value][row.Key] = measureValueDecimal;
									}
									else
									{
										// Otherwise the rate comes from the item's tariff for this
										// age group and is run through the coefficient rules built
										// above.
										var measureitem = sprcatalog.TpFinItemTarifs().Cast<FinancePlan.ItemTariffs.CommissionAmount>()
																	.FirstOrDefault(e => e.AgeGroup().AgeGroupId.GuidValue() == row.Key);
										decimal? weight = CommissionCalculation.CommissionCalculator.FindRateValue(sprcatalog, measureitem);

										// When the measure has no weight, the coefficiented value
										// stays zero and a zero coefficient is recorded, so the
										// lookups of coefAmountProperties further on find an entry
										// for every measure.
										if (weight.HasValue)
										{
											localcoeficientedvalue = CommissionCalculation.CommissionCalculator.CalculateCommission(weight.Value, localvalue, relmodelitems);

											// The coefficient is the commission per unit, so 10 on
											// a volume of 4 gives 2.5; a zero volume uses the
											// commission for one unit instead, which avoids
											// dividing by zero.
											if (localvalue == decimal.Zero)
	                                        {
												coefAmountProperties[column.Value][row.Key] = CommissionCalculation.CommissionCalculator.CalculateCommission(weight.Value, decimal.One, relmodelitems);
											}
											else
											{
												coefAmountProperties[column.Value][row.Key] = Math.Round(localcoeficientedvalue / localvalue, 8, MidpointRounding.AwayFromZero); 
											}
										}
										else
										{
											coefAmountProperties[column.Value][row.Key] = decimal.Zero;
										}
									}

									cuurentAmount += localcoeficientedvalue;
									coefficientedAmounts[row.Key] += localcoeficientedvalue;
									coefficientedContentedAmounts[row.Key] += localvalue;
								}

								// Each month field of the closed months record gets that month's
								// total over all tariffs.
								closedMonthes.SetFieldValue(new Schema.FieldDescriptor(column.Value), cuurentAmount);
							}
						
							relatedProcesses.Add(new Process("KERNEL_INSERT", closedMonthes));

							decimal amount = decimal.Zero;
							decimal contentedAmount = decimal.Zero;
							decimal coefficient = decimal.Zero;

							// With an age split, one closed value and one monthly tariff record
							// are written per item tariff. Without it, the totals under Guid.Empty
							// are used and only one monthly tariff record is written.
							if (frgroup.TpFinTypeLink.GetTpFinType().NeedAgeSplit.IsTrue())
							{
								foreach (FinancePlan.ItemTariffs.CommissionAmount measurePlanElement in sprcatalog.TpFinItemTarifs())
								{
									var tpclosevalue = (Finance.ClosedValues.TpFinClosedValueEntity)tpclosing.ClosedValues.AddNew();
									tpclosevalue.Position.SetValue(measurePlanElement.AgeGroup().Position.Value);
									tpclosevalue.ItemTariff = (FinancePlan.ItemTariffs.CommissionAmount)measurePlanElement.SimpleClone();

									var measureId = measurePlanElement.AgeGroup().AgeGroupId.GuidValue();
									// Indexing throws if a tariff's age group id is not a key of
									// TarifIndexes.
									tpclosevalue.CloseVolume.SetValue(coefficientedContentedAmounts[measureId]);
									tpclosevalue.CloseSum.SetValue(coefficientedAmounts[measureId]);

									relatedProcesses.Add(new Process("KERNEL_INSERT", tpclosevalue));

									decimal valuecoefficient = decimal.Zero;
									var valuecoefficients = (Finance.ClosedMonthTariffs.TpFinClosedMonthTarifsEntity)tpclosing.ClosedMonthTariffsList.AddNew();
									tpclosevalue.ClosedMonthTariffs = valuecoefficients;

									foreach (var calculatedColumn in valuesmap.MonthsIndexes.Values)
									{
										var value = coefAmountProperties[calculatedColumn][measureId];
										valuecoefficients.SetFieldValue(new Schema.FieldDescriptor(calculatedColumn), value);
										valuecoefficient += value;
									}

									// Mean coefficient over the months, used as the tariff only
									// when the value has no volume.
									valuecoefficient /= valuesmap.MonthsIndexes.Count;

									if (tpclosevalue.CloseVolume.Value.GetValueOrDefault() == decimal.Zero)
									{
										tpclosevalue.CloseTariff.SetValue(Math.Round(valuecoefficient, 8, MidpointRounding.AwayFromZero));
									}
									else
									{
										tpclosevalue.CloseTariff.SetValue(Math.Round(tpclosevalue.CloseSum.Value.GetValueOrDefault() / tpclosevalue.CloseVolume.Value.GetValueOrDefault(), 8, MidpointRounding.AwayFromZero));
									}

									relatedProcesses.Add(new Process("KERNEL_INSERT", valuecoefficients));

									amount += tpclosevalue.CloseSum.Value.GetValueOrDefault();
									contentedAmount += tpclosevalue.CloseVolume.Value.GetValueOrDefault();
									coefficient += tpclosevalue.CloseTariff.Value.GetValueOrDefault();
								}

								// The overall tariff is total sum over total volume, so sums of
								// 100 and 50 on volumes of 40 and 10 give 150 / 50 = 3; with no
								// volume it is the mean of the per-tariff tariffs.
								if (contentedAmount == decimal.Zero)
								{ 
								    coefficient = Math.Round(coefficient / sprcatalog.TpFinItemTarifs().Count, 8, MidpointRounding.AwayFromZero);
								}
								else
								{
									coefficient = Math.Round(amount / contentedAmount, 8, MidpointRounding.AwayFromZero);
								}
	 						}
							else
							{
								// This branch needs a Guid.Empty key in TarifIndexes.
								amount += coefficientedAmounts[Guid.Empty];
								contentedAmount += coefficientedContentedAmounts[Guid.Empty];

								var valuecoefficients = (Finance.ClosedMonthTariffs.TpFinClosedMonthTarifsEntity)tpclosing.ClosedMonthTariffsList.AddNew();
		
								foreach (var calculatedColumn in valuesmap.MonthsIndexes.Values)
								{
									var value = coefAmountProperties[calculatedColumn][Guid.Empty];
									valuecoefficients.SetFieldValue(new Schema.FieldDescriptor(calculatedColumn), value);
									coefficient += value;
								}

								relatedProcesses.Add(new Process("KERNEL_INSERT", valuecoefficients));

								if (contentedAmount == decimal.Zero)
								{
									// With no volume, the tariff is the mean of the monthly
									// coefficients.
									coefficient = Math.Round(coefficient/(decimal)valuesmap.MonthsIndexes.Count, 8, MidpointRounding.AwayFromZero);
								}
								else
								{
									coefficient = Math.Round(amount / contentedAmount, 8, MidpointRounding.AwayFromZero);
								}
							}

							// With an age split, the close item's totals are the sums over its
							// closed values; otherwise they are the Guid.Empty totals.
							tpclosing.CloseSum.SetValue(amount);
							tpclosing.CloseVolume.SetValue(contentedAmount);
							tpclosing.CloseTariff.SetValue(coefficient);
						}
					}
				}
			}
			// Rows with no matching item add nothing, so a group can return an empty list.
			return relatedProcesses;
		}

		/// <summary>
		/// Перед добавлением новых записей необходимо удалить старые записи.
		/// Удаление выполняется в трансакции.
		/// </summary>
		public override void HandleStage(ActionMode procState, Process process, ProcessOutput output)
		{
			switch (procState)
			{ 
				case ActionMode.Prepare:
					if (process.Name == "Delete")
					{
						// The procedure gets the header's id as its ID parameter; an object that
						// is not a header adds nothing.
						var procHeadPayload = process.Object as ISTpFinClose;
						if (procHeadPayload != null)
						{
							var param = new Hashtable();
							param.Add("ID", procHeadPayload.GetTpFinCloseId().GuidValue());
							process.GetTransactionProcess(true).Add(DataProcessFactory.CreateProcedure("sp_DeleteTpFinClose", param));
						}
					}
					break;
				case ActionMode.Executed:
					if (process.Name == "KERNEL_INSERT")
					{
						var closingPercent = process.GetParameterValue("ClosingPercent");
						// Only inserts queued by ExecuteProcess carry ClosingPercent, and any other
						// insert reports nothing.
						if (closingPercent is int)
						{
							int percentage = (int)closingPercent;
							process.GetHeadProcess().SetProcesStatus(string.Format("Сохранение записей утвержденного финансового плана: {0}%", percentage));
						}
					}
					break;
				default:
					break;
			}
		}
		
	}
}
#pragma warning restore 1591
