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
	using VCLib.Tools;
	using VCLib.Expressions;
	
	using PriteTra.Expression;
	
	
	/// <summary>
	/// <para>Обработчик процесса "Утверждение финансового плана".</para>
	/// </summary>
	public sealed class FinancialPlanCloseProcess: ProcessBase
	{
		/// <summary>Параметры бизнес-процесса "Утверждение финансового плана"</summary>
		public override System.Collections.Generic.List<ProcessDescriptor> GetProcessParameters()
		{
			List<ProcessDescriptor> processnames = base.GetProcessParameters();
			//Имя бизнес-процесса "Утверждение финансового плана"
			processnames.Add(new ProcessDescriptor("TpFinCloseProcessName", "FIES.TP_FIN_CLOSE"));
			
			return processnames;
		}
		
		/// <summary>Перечень процессов, связанных с утверждением финансового плана</summary>
		public override List<ProcessDescriptor> GetTransactionSteps()
		{
			List<ProcessDescriptor> relatedprocnames = base.GetTransactionSteps();

			// Deleting the previous records is listed ahead of the inserts so the old closing data
			// is removed before new rows are written.
			relatedprocnames.Add(new ProcessDescriptor("Delete", "FIES.TP_FIN_CLOSE"));
			relatedprocnames.Add(new ProcessDescriptor("KERNEL_INSERT", "FIES.TP_FIN_CLOSE_ITEM"));
			relatedprocnames.Add(new ProcessDescriptor("KERNEL_INSERT", "FIES.TP_FIN_CLOSED_COEF"));
			relatedprocnames.Add(new ProcessDescriptor("KERNEL_INSERT", "FIES.TP_FIN_CLOSED_VALUE"));
			relatedprocnames.Add(new ProcessDescriptor("KERNEL_INSERT", "FIES.TP_FIN_CLOSED_MONTHS"));

			return relatedprocnames;
		}

		/// <summary>Выполняет обработку полученного сообщения</summary>
		public override void RunProcess(Process process, ProcessOutput output)
		{
			if (process.Name == "TpFinCloseProcessName")
			{
				try
				{
					var tpclose = (ISTpFinClose)process.Object;
					var queries = (Dictionary<Guid, ODataQuery>)process.GetParameterValue("TpFinQueriesParamName");
					var mappingoutput = (Dictionary<Guid, FinCloseMapping.SectionMapping>)process.GetParameterValue("TpFinResultMappingParamName");

					//получаем соответсвие элементов для значений Строк.
					var modelitemsourcemap = ExpressionFactory.GetSourceMap("FIES.PLAN_ITEM", false, ExpressionFactory.SourceMapMode.Default);
					var sourcemodelitemmap = new Dictionary<FieldDescription, Guid>();

					foreach (var kvp in modelitemsourcemap)
					{
						sourcemodelitemmap.Add(PlanEntity.GetFieldDescription("FIES.PLAN_ITEM", kvp.Value), kvp.Key);
					}

					//получаем соответсвие элементов для значений колонок.
					var localvaluecolumnsourcemap = ExpressionFactory.GetSourceMap("FIES.TP_FIN_CLOSE_ITEM", false, ExpressionFactory.SourceMapMode.Default);
					process.DisableSorting = true;
					process.DisableMoving = true;

					var relatedprocesses = new List<Process>();
					int processNumber = 0;
					// Sections are processed in parallel. Each one works on its own copy of the
					// closing header, while the shared result list and the progress counter are
					// updated only inside the lock.
					Parallel.ForEach(queries, (kvp) => 
					{
						var sectionprocesses = GetRelatedProcesses(kvp, (ISTpFinClose)tpclose.Copy(null), tpclose.GetContext(), mappingoutput, sourcemodelitemmap, localvaluecolumnsourcemap);

						lock (relatedprocesses)
						{
							relatedprocesses.AddRange(sectionprocesses);
					
							// The counter is incremented under the lock, which keeps the count of
							// finished sections exact across threads. Sections finish in no fixed
							// order.
							process.SetProcesStatus(string.Format("Формирование записей утвержденного финансового плана, обработано разделов: {0} из {1}", ++processNumber, queries.Count));
						}
					});

					for(int i = 0; i < relatedprocesses.Count; i++)
					{
						var relProcess = relatedprocesses[i];
						// Each queued insert carries its position as a percentage, and ExecuteStep
						// reports this while saving. For example, item 50 of 200 gives 25.
						relProcess.SetParameterValue("ClosingPercent", (int)Math.Round((decimal)i / relatedprocesses.Count * 100M));
						process.Add(relProcess);
					}
				}
				catch (AggregateException ee)
				{
					// Every inner failure is logged first. Only the first inner exception is then
					// wrapped and rethrown.
					ee.Handle((e) =>
					{
						EventService.PostMessageEx(e.ToString(), "TpFinCloseProcessName", LogLevel.Error);
						return true;
					});
					throw new Exception("Ошибка выполнения процесса утверждения финансового плана", ee.InnerException);
				}
				catch (Exception ex)
				{
					throw new Exception("Ошибка выполнения процесса утверждения финансового плана", ex);
				}
			}
		}

		static private List<Process> GetRelatedProcesses(KeyValuePair<Guid, ODataQuery> query,
														 ISTpFinClose headprocess,
														 ExecutionCallback context,
														 Dictionary<Guid, FinCloseMapping.SectionMapping> mappingoutput,
														 Dictionary<FieldDescription, Guid> sourcemodelitemmap,
														 Dictionary<Guid, Path> localvaluecolumnsourcemap)
		{
			ExpressionList headqueryvalue = query.Value.Value as ExpressionList;
			if (headqueryvalue == null)
			{
				throw new Exception("Свойство Value запроса должно быть LexemList");
			}

			var frgroup = context.FindEntity("FIES.TP_FIN_GROUP", query.Key) as FinanceGroup;

			if (frgroup == null)
			{
				throw new Exception(string.Format(@"В хранилище обрабатываемого объекта не найдена ""{0}"" с идентификатором, ""{1}""", "Группа финансового плана", query.Key));
			}

			var valuesmap = mappingoutput[query.Key];
			var skipedlexems = new Dictionary<Path, int>();
			int? mocolumnindex = null;
			int? subprogramcolumnindex = null;

			// Coefficient and calculated columns are excluded from this search. The remaining
			// columns are matched to closing-item fields, the medical organisation or the
			// subprogram.
			for (int i = 0; i < headqueryvalue.Count; i++)
			{
				var lexem = headqueryvalue[i];
				if (!(valuesmap.CoefficientIndexes.Contains(i) || valuesmap.CalculatedColumns.ContainsKey(i)))
				{
					Path lexempath = null;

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
						var modelelementsource = PlanEntity.GetFieldDescription(((ExpressionLink)query.Value).GetEntityName(), lexempath);
						Guid localvaluecolumnhashkey;
						if (sourcemodelitemmap.TryGetValue(modelelementsource, out localvaluecolumnhashkey))
						{
							skipedlexems[localvaluecolumnsourcemap[localvaluecolumnhashkey]] = i;
						}
						else if (modelelementsource.Equals(PlanEntity.GetEntityDescription("FIES.PLAN").GetFields()["Mo"]))
						{
							mocolumnindex = i;
						}
						else if (modelelementsource.Equals(PlanEntity.GetEntityDescription("FIES.PLAN_VALUE").GetFields()[CandidateRecord.Keys.Subprogram()]))
						{
							subprogramcolumnindex = i;
						}
					}
				}
			}

			// Every closing record needs a medical organisation, so a query that lacks one fails
			// before it is executed.
			if (!mocolumnindex.HasValue)
			{
				throw new Exception("Не удалось найти ссылку на медицинскую организацию");
			}

			var relatedProcesses = new List<Process>();
			// Each section query is executed once, and every result row whose key value matches a
			// group item yields one closing record together with its coefficient, month, value and
			// value-coefficient records.
			using (var queryService = new QueryExecutor(query.Value, null))
			{
				using (var reader = (System.Data.Common.DbDataReader)queryService.ExecuteReader(null))
				{
					while (reader.Read())
					{
						var rowValues = new object[reader.FieldCount];

						reader.GetValues(rowValues);
						// The item code is read from the key column's position in the row, moved
						// along by the section's key offset. For example, a key column at index 4
						// with an offset of 2 reads index 6.
						var amountindex = skipedlexems[localvaluecolumnsourcemap[frgroup.PlanItem().Section().KeyColumn().Field().GetGuid()]];
						amountindex += frgroup.PlanItem().Section().KeyOffset().GetInt();

						// Rows whose code matches no item of the finance group, compared ignoring
						// case, are skipped without producing any records.
						var sprcatalog = frgroup.Items().Cast<FinanceItem>()
												 .Where(e => string.Equals(e.Code().GetString(), string.Format("{0}", rowValues[amountindex]), StringComparison.InvariantCultureIgnoreCase))
												 .FirstOrDefault();

						if (sprcatalog != null)
						{
							var tpclosing = (CloseItem)headprocess.CloseItems().AddNew();
							
							tpclosing.SetItem((FinanceItem)sprcatalog.Copy(null));
							tpclosing.SetMo((PlanColumns)tpclosing.GetContext().GetReference("FIES.MO", rowValues[mocolumnindex.Value]));
							
							// A non-zero key offset means the code came from a column after the
							// key column, so that shifted value is also stored as the month
							// column.
							if (amountindex > skipedlexems[localvaluecolumnsourcemap[frgroup.PlanItem().Section().KeyColumn().Field().GetGuid()]])
							{
								tpclosing.SetColumnValue(CloseItem.MonthColumn, rowValues[amountindex] as Guid?);
							}

							if (subprogramcolumnindex.HasValue)
							{
								tpclosing.SetSubprogram((Subprogram)tpclosing.GetContext().GetReference("FIES.SUBPROGRAMM", rowValues[subprogramcolumnindex.Value]));
							}

							foreach (var skipedlexem in skipedlexems)
							{
								var fieldmetadata = (FieldMetadata)tpclosing.Description.GetField(skipedlexem.Key, false);
								tpclosing.SetPath(skipedlexem.Key, tpclosing.GetContext().ConvertValue(fieldmetadata.GetValueType(), rowValues[skipedlexem.Value]));
							}

							relatedProcesses.Add(ResultFactory.CreateInsert(tpclosing));

							var relmodelitems = new List<CoefficientWeight>();
							for (int mapIndex = 0; mapIndex < valuesmap.CoefficientIndexes.Count; mapIndex++)
							{
								int sourceIndex = valuesmap.CoefficientIndexes[mapIndex];
								// Each coefficient entry spans consecutive columns: the group
								// coefficient id sits just before its index, the weight sits at
								// the index, and for non-zero coefficient types the value follows.
								var relModelItem = context.FindEntity("FIES.TP_FIN_GROUP_COEF", rowValues[sourceIndex - 1]) as FinanceGroupCoef;

								if (relModelItem == null)
								{
									throw new Exception(string.Format(@"В хранилище обрабатываемого объекта не найден ""{0}"" с идентификатором, ""{1}""", "Коэффициент фин. плана", rowValues[sourceIndex - 1]));
								}

								var weightvalue = rowValues[sourceIndex] as decimal?;
								// A missing weight counts as 1 in the calculation, but the stored
								// WeightColumn keeps the original null.
								var weight = weightvalue ?? decimal.One;
								object defaultvalue = null;
								int? coefmokey = relModelItem.Coef().Mo().IsNull() ? (int?)null : relModelItem.Coef().Mo().GetKey();
								if (relModelItem.Coef().CoefType().GetInt() == 0)
								{ 
									relmodelitems.Add(new CoefficientWeight(weight, coefmokey));
								}
								else
								{
									defaultvalue = rowValues[sourceIndex + 1];
									if (defaultvalue == DBNull.Value)
									{
										// A missing coefficient value defaults to 1, so the cast
										// to decimal below does not fail on DBNull.
										defaultvalue = decimal.One;
									}

									relmodelitems.Add(new ValuedCoefficientWeight(weight, coefmokey, (decimal)defaultvalue));
									// A valued coefficient takes an extra column, so the following
									// index in CoefficientIndexes is skipped. The mapping is
									// assumed to list that value column as well.
									mapIndex++;
								}

								var valueItem = (ClosedCoef)tpclosing.Coefficients().AddNew();

								valueItem.SetColumnValue(ClosedCoef.WeightColumn, weightvalue);

								valueItem.GroupCoef().SetKey(relModelItem.Id().GetKey());
								valueItem.ValueType().SetInt(relModelItem.Coef().CoefType().GetInt());
								valueItem.SetGroupCoef((FinanceGroupCoef)relModelItem.Copy(null));

								if (defaultvalue != null)
								{
									valueItem.CoefValue().SetDecimal((decimal)defaultvalue);
								}

								relatedProcesses.Add(ResultFactory.CreateInsert(valueItem));
							}

							//расчет данных с учтем коэффициентов
							var coefficientedAmounts = new Dictionary<Guid, decimal>();
							var coefficientedContentedAmounts = new Dictionary<Guid, decimal>();
							var coefAmountProperties = new Dictionary<string, Dictionary<Guid, decimal>>();

							foreach (var key in valuesmap.MeasureColumns.Keys)
							{
								coefficientedAmounts[key] = decimal.Zero;
								coefficientedContentedAmounts[key] = decimal.Zero;
							}

							foreach (var coefProp in valuesmap.CalculatedColumns.Values)
							{
								coefAmountProperties.Add(coefProp, new Dictionary<Guid, decimal>());
							}
							
							var closedMonthes = (ClosedMonths)tpclosing.GetContext().CreateEntity("FIES.TP_FIN_CLOSED_MONTHS", true);
							tpclosing.SetClosedMonths(closedMonthes);

							foreach (var column in valuesmap.CalculatedColumns)
							{
								decimal cuurentAmount = decimal.Zero;
								var month = ExpressionFactory.GetMonthNumber(column.Value) - 1;
								int number = 0;

								foreach (var row in valuesmap.MeasureColumns)
								{
									decimal localcoeficientedvalue = decimal.Zero;
									// Calculated columns hold one value per measure in consecutive
									// positions starting at column.Key, in the same order as
									// MeasureColumns. For example, with key 10 and three measures,
									// the values are at 10, 11 and 12.
									decimal localvalue = (rowValues[column.Key + number++] as decimal?).GetValueOrDefault();
									// A measure's monthly values begin at row.Value, and the month
									// number from the column name minus one is added to it. For
									// example, month 3 with a start of 20 reads index 22.
									var measureValue = rowValues[row.Value + month];

									if (measureValue is decimal)
									{
										var measureValueDecimal = (decimal)measureValue;

										// A decimal already present in the row is used as the
										// coefficient for the month instead of a calculated
										// weight, and the product is rounded to kopecks.
										localcoeficientedvalue = Math.Round(localvalue * measureValueDecimal, 2, MidpointRounding.AwayFromZero);
										coefAmountProperties[column.Value][row.Key] = measureValueDecimal;
									}
									else
									{
										var measureitem = sprcatalog.Measures().Cast<MeasureItem>()
																	.FirstOrDefault(e => e.Measure().Id().GetGuid() == row.Key);
										decimal? weight = CoefficientCalculator.GetWeight(sprcatalog, measureitem);

										// When the measure has no weight, the coefficiented value
										// stays zero and no coefficient is recorded, so the
										// lookups of coefAmountProperties further on assume every
										// measure receives an entry.
										if (weight.HasValue)
										{
											localcoeficientedvalue = CoefficientCalculator.Calculate(weight.Value, localvalue, relmodelitems);

											if (localvalue == decimal.Zero)
	                                        {
												// With a zero base value the ratio cannot be taken,
												// so the coefficient is computed on a unit amount of
												// 1 instead.
												coefAmountProperties[column.Value][row.Key] = CoefficientCalculator.Calculate(weight.Value, decimal.One, relmodelitems);
											}
											else
											{
												coefAmountProperties[column.Value][row.Key] = Math.Round(localcoeficientedvalue / localvalue, 8, MidpointRounding.AwayFromZero); 
											}
										}
									}

									cuurentAmount += localcoeficientedvalue;
									coefficientedAmounts[row.Key] += localcoeficientedvalue;
									coefficientedContentedAmounts[row.Key] += localvalue;
								}

								closedMonthes.SetColumnValue(new AttributeName(column.Value), cuurentAmount);
							}
						
							relatedProcesses.Add(ResultFactory.CreateInsert(closedMonthes));

							decimal amount = decimal.Zero;
							decimal contentedAmount = decimal.Zero;
							decimal coefficient = decimal.Zero;

							if (frgroup.PlanItem().Section().MeasureType().IsMeasured())
							{
								foreach (MeasureItem measurePlanElement in sprcatalog.Measures())
								{
									var tpclosevalue = (CloseValue)tpclosing.Values().AddNew();
									tpclosevalue.Measure().SetKey(measurePlanElement.Measure().Reference().GetKey());
									tpclosevalue.SetMeasureItem((MeasureItem)measurePlanElement.Copy(null));

									var measureId = measurePlanElement.Measure().Id().GetGuid();
									tpclosevalue.MaxZ().SetDecimal(coefficientedContentedAmounts[measureId]);
									tpclosevalue.TotalAmount().SetDecimal(coefficientedAmounts[measureId]);

									relatedProcesses.Add(ResultFactory.CreateInsert(tpclosevalue));

									decimal valuecoefficient = decimal.Zero;
									var valuecoefficients = (ValueCoefficient)tpclosing.ValueCoefficients().AddNew();
									tpclosevalue.SetCoefficients(valuecoefficients);

									foreach (var calculatedColumn in valuesmap.CalculatedColumns.Values)
									{
										var value = coefAmountProperties[calculatedColumn][measureId];
										valuecoefficients.SetColumnValue(new AttributeName(calculatedColumn), value);
										valuecoefficient += value;
									}

									// The value coefficient is the plain average over the
									// calculated month columns. An empty CalculatedColumns map
									// would make this a division by zero.
									valuecoefficient /= valuesmap.CalculatedColumns.Count;

									// When the measure's base total is zero, the averaged monthly
									// coefficient is used as the quantity. Otherwise the quantity
									// is the ratio of the coefficiented total to the base total.
									if (tpclosevalue.MaxZ().GetDecimal() == decimal.Zero)
									{
										tpclosevalue.Quantity().SetDecimal(Math.Round(valuecoefficient, 8, MidpointRounding.AwayFromZero));
									}
									else
									{
										tpclosevalue.Quantity().SetDecimal(Math.Round(tpclosevalue.TotalAmount().GetDecimal() / tpclosevalue.MaxZ().GetDecimal(), 8, MidpointRounding.AwayFromZero));
									}

									relatedProcesses.Add(ResultFactory.CreateInsert(valuecoefficients));

									amount += tpclosevalue.TotalAmount().GetDecimal();
									contentedAmount += tpclosevalue.MaxZ().GetDecimal();
									coefficient += tpclosevalue.Quantity().GetDecimal();
								}

								// The same fallback applies to the row totals: with a zero base
								// the coefficient is the mean of the per-measure quantities, and
								// otherwise it is the overall ratio of amount to base.
								if (contentedAmount == decimal.Zero)
								{ 
								    coefficient = Math.Round(coefficient / sprcatalog.Measures().Count, 8, MidpointRounding.AwayFromZero);
								}
								else
								{
									coefficient = Math.Round(amount / contentedAmount, 8, MidpointRounding.AwayFromZero);
								}
	 						}
							else
							{
								// Unmeasured sections accumulate everything under Guid.Empty, so
								// MeasureColumns has to contain that key for these lookups to
								// succeed.
								amount += coefficientedAmounts[Guid.Empty];
								contentedAmount += coefficientedContentedAmounts[Guid.Empty];

								var valuecoefficients = (ValueCoefficient)tpclosing.ValueCoefficients().AddNew();
		
								foreach (var calculatedColumn in valuesmap.CalculatedColumns.Values)
								{
									var value = coefAmountProperties[calculatedColumn][Guid.Empty];
									valuecoefficients.SetColumnValue(new AttributeName(calculatedColumn), value);
									coefficient += value;
								}

								relatedProcesses.Add(ResultFactory.CreateInsert(valuecoefficients));

								if (contentedAmount == decimal.Zero)
								{
									coefficient = Math.Round(coefficient/(decimal)valuesmap.CalculatedColumns.Count, 8, MidpointRounding.AwayFromZero);
								}
								else
								{
									coefficient = Math.Round(amount / contentedAmount, 8, MidpointRounding.AwayFromZero);
								}
							}

							tpclosing.TotalAmount().SetDecimal(amount);
							tpclosing.TotalMaxZ().SetDecimal(contentedAmount);
							tpclosing.TotalCoeff().SetDecimal(coefficient);
						}
					}
				}
			}
			return relatedProcesses;
		}

		/// <summary>
		/// Перед добавлением новых записей необходимо удалить старые записи.
		/// Удаление выполняется в трансакции.
		/// </summary>
		public override void ExecuteStep(ActionMode procState, Process process, ProcessOutput output)
		{
			switch (procState)
			{ 
				case ActionMode.Prepare:
					if (process.Name == "Delete")
					{
						var procHeadPayload = process.Object as ISTpFinClose;
						if (procHeadPayload != null)
						{
							var param = new Hashtable();
							param.Add("ID", procHeadPayload.Id().GetGuid());
							// The delete procedure is added to the transaction process, so
							// removing the old records commits or rolls back as one unit.
							process.GetTransactionProcess(true).Add(DataProcessFactory.CreateProcedure("sp_DeleteTpFinClose", param));
						}
					}
					break;
				case ActionMode.Executed:
					if (process.Name == "KERNEL_INSERT")
					{
						var closingPercent = process.GetParameterValue("ClosingPercent");
						// Only inserts queued by RunProcess carry ClosingPercent, and any other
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
