/*
 * Reads and writes TDS certificate data in SQL Server for the current EasyPay company. It
 * implements IDao, so callers pass a HybridDictionary whose GarreZo.OperationType entry picks
 * which query runs. Every query is built as a string: numeric keys go through C.Int and text
 * through SqlText, which doubles single quotes, and each statement is scoped by
 * EasyPay.Users.CompanyID. InsertData either runs the header save script that GetQuery builds or
 * replaces a form table's detail rows in batches while posting progress under a key. The select
 * methods return a table, a scalar or a multi-result DataSet, and FillDataSet loads two views of
 * TDSAnnualRecord into a caller's DataSet.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using Conversion;

namespace IXTARIX.Model.DAO.MsSql
{
	/// <summary>
	/// Summary description for TDSCertificates.
	/// </summary>
	public class TDSCertificates:BaseDao,IDao
	{
		/// <summary>
		/// One qd instance per DAO object; every method below sends its SQL through it and reads
		/// any error back through the out parameter.
		/// </summary>
		DAL.MSDataTier qd=new DAL.MSDataTier();
		public TDSCertificates()
		  {
		
		  }

		#region IDao Members

		/// <summary>
		/// Chooses a query by OperationType and returns its rows. A sender that is not a
		/// HybridDictionary, or an operation type none of the four branches handle, yields null
		/// with Error left empty.
		/// </summary>
		DataTable IDao.SelectData(object sender, out string Error)
		{
			Error=string.Empty;
			if (sender is HybridDictionary)
			{
				HybridDictionary Hash=(HybridDictionary)sender;
				// Form-table and code-table operations share one UNION of CodeTable descriptions
				// and TDSFormTable names for the same FormTableID. UNION drops rows that appear in
				// both halves, and the final ORDER BY sorts the combined result by FormTableName.
				if(C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_FORMTABLE || C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_CODETABLE)
				{
					string tblname;
					// The table name comes from Field_TblName, falling back to Field_FieldName
					// when C.IsEmpty holds for Field_TblName; the same fallback recurs in the
					// deduction branch and in FillDataSet.
					tblname=Conversion.C.IsEmpty(Hash[GarreZo.Field_TblName])?Conversion.C.Str(Hash[GarreZo.Field_FieldName]):Conversion.C.Str(Hash[GarreZo.Field_TblName]);
					string Qry;
					Qry=@"select FormTableName,TableDescription=[Description] from CodeTable 
where FormTableID="+ Conversion.C.Int(Hash[GarreZo.Field_TrnNo]) +
						@" and CompanyID='"+EasyPay.Users.CompanyID+@"'
UNION
select  FormTableName=TableName, TableDescription=FormName 
from  TDSFormTable 
where CompanyID='"+ EasyPay.Users.CompanyID+@"'
and FormName='"+SqlText(tblname)+@"'
and FormTableID="+ Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+ @"
and FormTypeID="+ Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+ @"
order by FormTableName";

					return qd.ExecuteDataTable(Qry, out Error);

				}
				else if (Conversion.C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_FORMTYPE)
				{
					string tblname;
					tblname=Conversion.C.IsEmpty(Hash[GarreZo.Field_TblName])?Conversion.C.Str(Hash[GarreZo.Field_FieldName]):Conversion.C.Str(Hash[GarreZo.Field_TblName]);
					string Qry;
					// Same UNION as the branch above, with the filters in another order and no
					// ORDER BY, so row order is left to the server.
					Qry= @"select FormTableName,TableDescription=[Description] from CodeTable 
where FormTableID="+ Conversion.C.Int(Hash[GarreZo.Field_TrnNo]) +
						@" and CompanyID='"+EasyPay.Users.CompanyID+@"'
UNION
select  FormTableName=TableName, TableDescription=FormName 
from  TDSFormTable 
where FormTableID="+ Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+ @"
and FormTypeID="+ Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+ @"
and CompanyID='"+EasyPay.Users.CompanyID+@"'
and FormName='"+SqlText(tblname)+@"'";
					return qd.ExecuteDataTable(Qry, out Error);
				}
				else if(Conversion.C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_DETAILTABLE)
				{
					string Qry;
					// Here Field_FieldName alone supplies the TableName filter, without the
					// Field_TblName fallback used by the other branches.
					Qry="select * from TDSAnnualRecord where CompanyID='"+EasyPay.Users.CompanyID+"' and TypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+" and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+" and TableName='"+SqlText(Hash[GarreZo.Field_FieldName])+"'";
					return qd.ExecuteDataTable(Qry, out Error);
				}
				else if(Conversion.C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_DEDUCTIONTABLE)
				{
					string tblname;
					tblname=Conversion.C.IsEmpty(Hash[GarreZo.Field_TblName])?Conversion.C.Str(Hash[GarreZo.Field_FieldName]):Conversion.C.Str(Hash[GarreZo.Field_TblName]);
					string Qry;
					Qry="select * from TDSDetail where CompanyID='"+EasyPay.Users.CompanyID+"' and TypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+" and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+" and TableName='"+SqlText(tblname)+"'";
					return qd.ExecuteDataTable(Qry, out Error);
				}

			}
			return null;
		}

		/// <summary>
		/// Returns the result of the last UpdateDB call it made, or 0 when the sender is not a
		/// HybridDictionary or the operation type is not handled.
		/// </summary>
		int IDao.InsertData(object sender, out string Error)
		{
			Error=string.Empty;
			if (sender is HybridDictionary)
			{
				HybridDictionary Hash=(HybridDictionary)sender;
				// Form-table and code-table saves both run the script from GetQuery, which holds
				// an INSERT or UPDATE of the header row followed by the TAN/PAN/CIT update.
				if(Conversion.C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_FORMTABLE)
				{
					string Qry;
					Qry=GetQuery(Hash);
					return qd.UpdateDB(Qry, out Error);
				}
				else if(Conversion.C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_CODETABLE)
				{
					string Qry;
					Qry=GetQuery(Hash);
					return qd.UpdateDB(Qry, out Error);
				}
					
				else if(Conversion.C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_DATA)
				{
					// OP_DATA replaces a form table's detail data. It deletes the existing
					// TDSDetail, TDSAnnualRecord and TDSEmployeeDetail rows, then reinserts the
					// three DataTables taken from the dictionary, each step as its own UpdateDB
					// call made in this order.
					DataTable dt_TDSDet, dt_AnnualRecord, dt_EmpDtl;
					dt_TDSDet=(DataTable)Hash[GarreZo.DataTable_TDSDetail];
					dt_AnnualRecord=(DataTable)Hash[GarreZo.DataTable_AnnualRecord];
					dt_EmpDtl=(DataTable)Hash[GarreZo.DataTable_EmployeeDetail];

					int p_len=500;
					// Estimates the number of progress steps. Integer division drops the remainder
					// before Round, so 1,234 TDSDetail rows give 2 and 499 give 0. With 1,234, 600
					// and 100 rows the total is 3+2+1+0+3 = 9, and Count is set to 19 below.
					int prog_count=3+Conversion.C.Int(System.Math.Round(Conversion.C.Dbl(dt_TDSDet.Rows.Count/p_len)) + System.Math.Round(Conversion.C.Dbl(dt_AnnualRecord.Rows.Count/p_len)) + System.Math.Round(Conversion.C.Dbl(dt_EmpDtl.Rows.Count/p_len)))+3;
					int prog_pos=0;

					// Progress for this run is posted under a key derived from FormTableName.
					// Every later SetEntityStatus call reuses the same progStatus object and key,
					// advancing CurrentPosition by one each time.
					string key=TDSFunctions.GetCompanyUserKey(Conversion.C.Str(Hash[GarreZo.FormTableName]));			
					EasyPay.EntityProgStatus progStatus=new EasyPay.EntityProgStatus();
					progStatus.Count=prog_count+10;
					progStatus.CurrentPosition=prog_pos++;
					progStatus.Description="Start Transaction ...";
					progStatus.Name=string.Empty;
					progStatus.Status=0;
					EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);

					StringBuilder strb=new StringBuilder();
					int ret=0;
					
					// Each delete is scoped by company, Field_TblName, Field_TrnNo, and
					// Field_FormTypeCode as TypeID; the run stops at the first statement that sets
					// Error.
					strb.Append("Delete From TDSDetail where CompanyId='"+EasyPay.Users.CompanyID+"' and TableName='"+SqlText(Hash[GarreZo.Field_TblName])+"' and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+" and TypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]));
					ret=qd.UpdateDB(strb.ToString(), out Error);
					if(Error!=null && Error.Length>0) return ret;
					// Resetting Length empties the builder for reuse. The insert loops below rely
					// on it starting empty, because a non-zero Length is what makes them prepend a
					// comma before a row.
					strb.Length=0;
					progStatus.Count=prog_count+10;
					progStatus.CurrentPosition=prog_pos++;
					progStatus.Description="Start Transaction ...";
					EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);


					strb.Append("Delete from TDSAnnualRecord where companyid='"+EasyPay.Users.CompanyID+"' and TableName='"+SqlText(Hash[GarreZo.Field_TblName])+"' and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+" and TypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]));
					ret= qd.UpdateDB(strb.ToString(), out Error);
					if(Error!=null && Error.Length>0) return ret;
					strb.Length=0;
					progStatus.Count=prog_count+10;
					progStatus.CurrentPosition=prog_pos++;
					progStatus.Description="Start Transaction ...";
					EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);

					strb.Append("Delete from TDSEmployeeDetail where companyid='"+EasyPay.Users.CompanyID+"' and TableName='"+SqlText(Hash[GarreZo.Field_TblName])+"' and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+" and TypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]));
					ret=qd.UpdateDB(strb.ToString(), out Error);
					if(Error!=null && Error.Length>0) return ret;
					strb.Length=0;
					progStatus.Count=prog_count+10;
					progStatus.CurrentPosition=prog_pos++;
					progStatus.Description="Start Transaction ...";
					EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);


					// Rows are sent as a multi-row VALUES list behind this prefix. SQL Server
					// accepts at most 1000 rows in one VALUES list, so the batch size must stay
					// below that.
					string str_sql_TDSDetail=@"insert into TDSDetail 
(TypeID, EmployeeID, FormTypeID, TableName, HeadCode, AmountPaid, TaxDeducted, Surcharge, 
EducationCess, TotalTax, Interest, Others, TaxDeposited, ChallanNo, BSRCode, Month, Quarter, Year, FormTableID, CompanyId) VALUES ";
					int i=0;
					for(i=0;i<dt_TDSDet.Rows.Count;i++)
					{
						if (strb.Length > 0)
							strb.Append(",");
						strb.Append("(");
						// Values are spliced into the SQL text: numeric columns through C.Int or
						// C.Dbl without quotes, text columns quoted and passed through SqlText.
						// The order of appends must match the column list in str_sql_TDSDetail.
						strb.Append(Conversion.C.Int(dt_TDSDet.Rows[i]["TypeId"])+",");
						strb.Append(Conversion.C.Int(dt_TDSDet.Rows[i]["EmployeeID"])+",");
						strb.Append(Conversion.C.Int(dt_TDSDet.Rows[i]["FormTypeID"])+",");
						strb.Append("'"+SqlText(dt_TDSDet.Rows[i]["TableName"])+"',");
						strb.Append(Conversion.C.Int(dt_TDSDet.Rows[i]["HeadCode"])+",");
						strb.Append(Conversion.C.Dbl(dt_TDSDet.Rows[i]["AmountPaid"])+",");
						strb.Append(Conversion.C.Dbl(dt_TDSDet.Rows[i]["TaxDeducted"])+",");
						strb.Append(Conversion.C.Dbl(dt_TDSDet.Rows[i]["Surcharge"])+",");
						strb.Append(Conversion.C.Dbl(dt_TDSDet.Rows[i]["EducationCess"])+",");
						strb.Append(Conversion.C.Dbl(dt_TDSDet.Rows[i]["TotalTax"])+",");
						strb.Append(Conversion.C.Dbl(dt_TDSDet.Rows[i]["Interest"])+",");
						strb.Append(Conversion.C.Dbl(dt_TDSDet.Rows[i]["Others"])+",");
						strb.Append(Conversion.C.Dbl(dt_TDSDet.Rows[i]["TaxDeposited"])+",");
						strb.Append("'"+SqlText(dt_TDSDet.Rows[i]["ChallanNo"])+"',");
						strb.Append("'"+SqlText(dt_TDSDet.Rows[i]["BSRCode"])+"',");
						strb.Append(Conversion.C.Int(dt_TDSDet.Rows[i]["Month"])+",");
						strb.Append(Conversion.C.Int(dt_TDSDet.Rows[i]["Quarter"])+",");
						strb.Append(Conversion.C.Int(dt_TDSDet.Rows[i]["Year"])+",");
						// FormTableID comes from the dictionary's Field_TrnNo, while TypeID and
						// TableName come from each row.
						strb.Append(Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+",");
						strb.Append("'"+EasyPay.Users.CompanyID+"'");
						strb.Append(")");
						// Flushes when i is a positive multiple of 500, so the first statement
						// carries rows 0..500 (501 rows) and each later one 500. For 1,234 rows
						// the flushes happen at i=500 and i=1000, and the remaining 233 rows go
						// out after the loop.
						if (i>0 &&  i % p_len==0)
						{
							ret=qd.UpdateDB(str_sql_TDSDetail +  strb.ToString(), out Error);
							if(Error!=null && Error.Length>0) return ret;
							strb.Length=0;
							progStatus.Count=prog_count+10;
							progStatus.CurrentPosition=prog_pos++;
							progStatus.Description="Process Row\'s of TDSDetail";
							EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);
						}
					}
					// Sends whatever rows remain after the last full batch; an empty source table
					// produces no insert at all.
					if(strb.ToString()!=string.Empty)
					{
						ret=qd.UpdateDB(str_sql_TDSDetail + strb.ToString(), out Error);
						if(Error!=null && Error.Length>0) return ret;
						strb.Length=0;
						progStatus.Count=prog_count+10;
						progStatus.CurrentPosition=prog_pos++;
						progStatus.Description="Process Row\'s of TDSDetail";
						EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);
					}

					// For each annual record, TableName and TypeID come from the dictionary, while
					// FormTableID and EmployeeID come from the row.
					string str_sql_TDSAnnualRecord=@"insert into TDSAnnualRecord 
(EmployeeCode, EmployeeName, ChallanNo, AssessmentYear, BSRCode, PANNo, GrossSalary, Perquisites, 
ProfitsInLieu, Allowances, StandardDeduction, EntertainmentAllowance, ProfessionalTax, IncomeFromSalary, 
OtherIncome, GrossTotalIncome, Chapter6ADeduction, TotalIncome, TaxOnTotalIncome, Surcharge, 
EducationCess, Place, FormTableID, EmployeeID, CompanyId, TableName, TypeID) VALUES ";
					for(i=0;i<dt_AnnualRecord.Rows.Count;i++)
					{
						if (strb.Length > 0)
							strb.Append(",");

						strb.Append("(");
						strb.Append("'"+SqlText(dt_AnnualRecord.Rows[i]["EmployeeCode"])+"',");
						strb.Append("'"+SqlText(dt_AnnualRecord.Rows[i]["EmployeeName"])+"',");
						strb.Append("'"+SqlText(dt_AnnualRecord.Rows[i]["ChallanNo"])+"',");
						strb.Append(Conversion.C.Int(dt_AnnualRecord.Rows[i]["AssessmentYear"])+",");
						strb.Append("'"+SqlText(dt_AnnualRecord.Rows[i]["BSRCode"])+"',");
						strb.Append("'"+SqlText(dt_AnnualRecord.Rows[i]["PANNo"])+"',");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["GrossSalary"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["Perquisites"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["ProfitsInLieu"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["Allowances"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["StandardDeduction"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["EntertainmentAllowance"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["ProfessionalTax"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["IncomeFromSalary"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["OtherIncome"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["GrossTotalIncome"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["Chapter6ADeduction"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["TotalIncome"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["TaxOnTotalIncome"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["Surcharge"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["EducationCess"])+",");
						strb.Append("'"+SqlText(dt_AnnualRecord.Rows[i]["Place"])+"',");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["FormTableID"])+",");
						strb.Append(Conversion.C.Dbl(dt_AnnualRecord.Rows[i]["EmployeeID"])+",");
						strb.Append("'"+EasyPay.Users.CompanyID+"',");
						strb.Append("'"+SqlText(Hash[GarreZo.Field_TblName])+"',");
						strb.Append(Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]));
						strb.Append(")");
						// Without an i>0 guard this flushes at i=0, so the first statement holds
						// only row 0; later ones hold rows 1..500, 501..1000 and so on, 500 rows
						// each.
						if (i % p_len==0)
						{
							ret=qd.UpdateDB(str_sql_TDSAnnualRecord + strb.ToString(), out Error);
							if(Error!=null && Error.Length>0) return ret;
							strb.Length=0;
							progStatus.Count=prog_count+10;
							progStatus.CurrentPosition=prog_pos++;
							progStatus.Description="Process Row\'s of TDSAnnualRecord";
							EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);
						}
					}
					if(strb.ToString()!=string.Empty)
					{
						ret=qd.UpdateDB(str_sql_TDSAnnualRecord + strb.ToString(), out Error);
						if(Error!=null && Error.Length>0) return ret;
						strb.Length=0;
						progStatus.Count=prog_count+10;
						progStatus.CurrentPosition=prog_pos++;
						progStatus.Description="Process Row\'s of TDSAnnualRecord";
						EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);
					}


					// TDSEmployeeDetail rows take FormTypeID, FormTableID and TableName from each
					// row, not from the dictionary.
					string str_sql_EmployeeDetail=@"insert into TDSEmployeeDetail 
(FormTypeID, FormTableID, EmployeeID, TableName, Amount, TaxAmount, CompanyId) VALUES ";
					for(i=0;i<dt_EmpDtl.Rows.Count;i++)
					{
						if (strb.Length > 0)
							strb.Append(",");

						strb.Append("(");
						strb.Append(Conversion.C.Int(dt_EmpDtl.Rows[i]["FormTypeID"])+",");
						strb.Append(Conversion.C.Int(dt_EmpDtl.Rows[i]["FormTableID"])+",");
						strb.Append(Conversion.C.Int(dt_EmpDtl.Rows[i]["EmployeeID"])+",");
						strb.Append("'"+SqlText(dt_EmpDtl.Rows[i]["TableName"])+"',");
						strb.Append(Conversion.C.Dbl(dt_EmpDtl.Rows[i]["Amount"])+",");
						strb.Append(Conversion.C.Dbl(dt_EmpDtl.Rows[i]["TaxAmount"])+",");
						strb.Append("'"+EasyPay.Users.CompanyID+"'");
						strb.Append(")");
						// Batches like the annual-record loop: row 0 goes alone, then 500 rows per
						// statement.
						if (i % p_len==0)
						{
							ret=qd.UpdateDB(str_sql_EmployeeDetail + strb.ToString(), out Error);
							if(Error!=null && Error.Length>0) return ret;
							strb.Length=0;
							progStatus.Count=prog_count+10;
							progStatus.CurrentPosition=prog_pos++;
							progStatus.Description="Process Row\'s of TDSEmployeeDetail";
							EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);
						}
					}
					if(strb.ToString()!=string.Empty)
					{
						ret=qd.UpdateDB(str_sql_EmployeeDetail + strb.ToString(), out Error);
						if(Error!=null && Error.Length>0) return ret;
						strb.Length=0;
						progStatus.Count=prog_count+10;
						progStatus.CurrentPosition=prog_pos++;
						progStatus.Description="Process Row\'s of TDSEmployeeDetail";
						EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);
					}

					// Posts one final position after all three tables; Description keeps the last
					// table's text.
					progStatus.Count=prog_count+10;
					progStatus.CurrentPosition=prog_pos++;
					EasyPay.ProgressInfo.SetEntityStatus(key,progStatus);
					// A failing statement stops the run early and returns its result and Error.
					return ret;
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns a single value: either the highest FormTableID for a form type or the date of
		/// one form table entry. Null comes back for a sender that is not a HybridDictionary or for
		/// any other operation type.
		/// </summary>
		object IDao.SelectObject(object sender, out string Error)
		{
			Error=string.Empty;
			if (sender is HybridDictionary)
			{
				HybridDictionary Hash=(HybridDictionary)sender;
				string Qry;
				if(Conversion.C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_TRNNO)
				{
					// This branch reads the form type from Field_FormTypeID, where the other
					// methods use Field_FormTypeCode. SQL MAX over no matching rows yields NULL
					// rather than zero.
					Qry=@"select MAX(FormTableID) from TDSFormTable where 
CompanyID='" + EasyPay.Users.CompanyID +@"'
and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeID]);
					return qd.GetExecuteScalar(Qry, out Error);
				}
				else if(Conversion.C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_TRNDATE)
				{
					// Field_FieldName is used as the EmployeeID here, so it must hold a numeric
					// employee id.
					Qry= @"select FormTableDate from TDSFormTable where 
CompanyID='" + EasyPay.Users.CompanyID +@"'
and FormTypeID=" + Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+
	@" and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
	@" and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName]);
					return qd.GetExecuteScalar(Qry, out Error);
				}
			}
			return null;
		}

		/// <summary>
		/// Builds, but does not run, the save script for a TDSFormTable header. It first checks
		/// whether a row exists for the company, Field_TrnNo and Field_FormTypeCode, then emits an
		/// UPDATE if one does and an INSERT otherwise. InsertData passes the result to UpdateDB.
		/// The Error from the lookup stays in a local and is not returned.
		/// </summary>
		public string GetQuery(HybridDictionary Hash)
		{
			string Error=string.Empty;
			string Qry=string.Empty;
			DataTable dtTDSFormTable;
			Qry=@"select * from TDSFormTable where CompanyId='"+EasyPay.Users.CompanyID+
				@"' and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo]) + 
				@" and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]);
			// The lookup runs while the script is being built, so the choice between UPDATE and
			// INSERT reflects the table at that moment.
			dtTDSFormTable=qd.ExecuteDataTable(Qry, out Error);
			string strselect="";

			// The UPDATE filters on company, form type and form table, like the existence check.
			if(dtTDSFormTable.Rows.Count > 0)
				strselect="Update TDSFormTable set "+
				"LastUpdated='" + SqlText(Hash[GarreZo.Field_LastUpdated])+
				"',FormTableDate='"+SqlText(Hash[GarreZo.Field_TrnDate])+
				"',UserID='"+SqlText(Hash[GarreZo.Field_UserID])
				+"',FormTableNameString='" +SqlText(Hash[GarreZo.Field_FormTblNameString])
				+"',CompanyCode='" +SqlText(Hash[GarreZo.Field_Cmpid])
				+"',CertificateNo='" +SqlText(Hash[GarreZo.Field_CertificateNo])
				+"',CertificateDate='" +SqlText(Hash[GarreZo.Field_CertificateDate])
				+"',PeriodFrom='" +SqlText(Hash[GarreZo.Field_PeriodFrom])
				+"',PeriodTo='" +SqlText(Hash[GarreZo.Field_PeriodTo])
				+"' where FormTypeID="
				+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]) +" and FormTableID="
				+Conversion.C.Int(Hash[GarreZo.Field_TrnNo]) +" and CompanyId='"
				+EasyPay.Users.CompanyID+"'";
			else
				strselect="Insert into TDSFormTable (FormTableID, FormTypeID, LastUpdated, FormTableDate, UserID, "+
					"FormTableNameString, CompanyCode, CertificateNo, CertificateDate, PeriodFrom, PeriodTo, CompanyId) values("+
					"" + Conversion.C.Int(Hash[GarreZo.Field_TrnNo]) + ","+ 
					"" + Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]) + ",'"+ 
					SqlText(Hash[GarreZo.Field_LastUpdated]) + "','"+ 
					SqlText(Hash[GarreZo.Field_TrnDate]) + "','"+ 
					SqlText(Hash[GarreZo.Field_UserID]) + "','"+
					SqlText(Hash[GarreZo.Field_FormTblNameString]) + "','"+
					SqlText(Hash[GarreZo.Field_Cmpid]) + "','"+
					SqlText(Hash[GarreZo.Field_CertificateNo]) + "','"+
					SqlText(Hash[GarreZo.Field_CertificateDate]) + "','"+
					SqlText(Hash[GarreZo.Field_PeriodFrom]) + "','"+
					SqlText(Hash[GarreZo.Field_PeriodTo]) + "','"+
					EasyPay.Users.CompanyID+"')";

			// Always appended. It sets TAN, PAN and CIT address on every TDSFormTable row of this
			// form type for the company, across all form tables.
			strselect=strselect + "; Update TDSFormTable set TANNo='" + SqlText(Hash[GarreZo.Field_TANNo]) +
				"', PANNo='" + SqlText(Hash[GarreZo.Field_PANNo]) +
				"', CITAddress='" + SqlText(Hash[GarreZo.Field_CITAddress]) +
				"' where FormTypeID=" + Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]) +
				" and CompanyId='" + EasyPay.Users.CompanyID + "'";
			
			// The statements are joined with "; " so UpdateDB receives them together as one batch
			// text.
			return strselect;
		}

		/// <summary>
		/// Builds a multi-statement batch and returns one DataSet. The caller reads the tables by
		/// position, so the order of SELECT statements in each branch fixes the table indices. For
		/// a HybridDictionary with an unhandled operation type, Qry stays empty and is still sent
		/// to ExecuteDataSet.
		/// </summary>
		DataSet IDao.SelectDataSet(object sender, out string Error)
		{

			Error=string.Empty;
			if (sender is HybridDictionary)
			{
				HybridDictionary Hash=(HybridDictionary)sender;
				string Qry=string.Empty;
				if(Conversion.C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_TRNLIST)
				{
					// Filters are appended to GarreZo.TDSFormTable_sqry with " and", so that base
					// query must already end inside a WHERE clause. The second result set,
					// Max(FormTableID), filters by form type only, with no company condition.
					Qry=GarreZo.TDSFormTable_sqry + " and CompanyID='"+EasyPay.Users.CompanyID+"' and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+" and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo]);
					Qry=Qry + "; select Max(FormTableID) as FormTableID from TDSFormTable where FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]);
				}
				else if(Conversion.C.Str(Hash["OperationType"])==GarreZo.OP_CODETABLE || Conversion.C.Str(Hash["OperationType"])==GarreZo.OP_FORMTABLE)
				{
					string FormTableQry=Conversion.C.Str(Hash["Qry_FormTable"]);
					// The caller supplies the first statement in Qry_FormTable. TrimEnd removes
					// only its trailing semicolons, so the "; select" joins below leave a single
					// separator.
					string tbl1=FormTableQry.TrimEnd(';');

					// Adds result sets after the caller's query in this order: TDSCertificate,
					// TDSCertificateDetail, TDSChallanDetail, TDSSalaryDetail,
					// TDSPerquisiteDetail, TDSDeductionDetail, TDSOtherIncome, TDSTaxDetail,
					// TDSReliefDetail, TDSEmployeeDetail, TDSAnnualRecord, and then the
					// TDSFormTable select appended next. Several are a UNION of two filters on one
					// table, which returns each row matching either filter once. Field_FieldName
					// serves as EmployeeID throughout.
					Qry=tbl1 + "; select * from TDSCertificate where CompanyID='"+EasyPay.Users.CompanyID+
						"' and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						" and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+
						" and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						"; select * from TDSCertificateDetail where CompanyID='"+EasyPay.Users.CompanyID+
						"' and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+
						" and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						" and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						"; select * from TDSChallanDetail where CompanyID='"+EasyPay.Users.CompanyID+
						"' and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+
						" and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						" and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						"; select * from TDSSalaryDetail where CompanyID='"+EasyPay.Users.CompanyID+
						"' and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+
						" and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						" and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						" union select * from TDSSalaryDetail where EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						" and CompanyID='"+EasyPay.Users.CompanyID+
						"' and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						"; select * from TDSPerquisiteDetail where CompanyID='"+EasyPay.Users.CompanyID+
						"' and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						" and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+
						" and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						"; select * from TDSDeductionDetail where FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						" and CompanyID='"+EasyPay.Users.CompanyID+
						"' union select * from TDSDeductionDetail where CompanyID='"+EasyPay.Users.CompanyID+
						"' and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						"; select * from TDSOtherIncome where CompanyID='"+EasyPay.Users.CompanyID+
						"' and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						" union select * from TDSOtherIncome where CompanyID='"+EasyPay.Users.CompanyID+
						"' and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						"; select * from TDSTaxDetail where FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						" and CompanyID='"+EasyPay.Users.CompanyID+
						"' and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						" union select * from TDSTaxDetail where CompanyID='"+EasyPay.Users.CompanyID+
						"' and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						"; select * from TDSReliefDetail where CompanyID='"+EasyPay.Users.CompanyID+
						"' and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						" union select * from TDSReliefDetail where CompanyID='"+EasyPay.Users.CompanyID+
						"' and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						"; select * from TDSEmployeeDetail where CompanyID='"+EasyPay.Users.CompanyID+
						"' and EmployeeID in(select EmployeeID from TDSAnnualRecord where CompanyID='"+EasyPay.Users.CompanyID+
						"' and EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						" and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						" and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+
						"); select * from TDSAnnualRecord where EmployeeID="+Conversion.C.Int(Hash[GarreZo.Field_FieldName])+
						" and CompanyID='"+EasyPay.Users.CompanyID+
						"' and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+
						" order by EmployeeID";

					// The last result set holds every TDSFormTable row for this form type and
					// company, whatever its FormTableID.
					Qry = Qry + "; select * from TDSFormTable where CompanyID='"+EasyPay.Users.CompanyID+"' and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]);

				}
				else if(Conversion.C.Str(Hash[GarreZo.OperationType])==GarreZo.OP_FIXEDSPPARAM)
				{
					{
						// Returns TDSFormTable rows named by Field_FieldName whose FormTableID has
						// a TDSCertificate for the company and whose TableName appears in
						// TDSAnnualRecord for the given form type and form table.
						Qry="select * from TDSFormTable where FormName='" + SqlText(Hash[GarreZo.Field_FieldName]) + "' and CompanyID='"+EasyPay.Users.CompanyID+"' and FormTableID in(select FormTableID from TDSCertificate where CompanyID='"+EasyPay.Users.CompanyID+"') and TableName in(select TableName from TDSAnnualRecord where CompanyID='"+EasyPay.Users.CompanyID+"' and FormTypeID="+Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode])+" and FormTableID="+Conversion.C.Int(Hash[GarreZo.Field_TrnNo])+")";
					}
				}


				return qd.ExecuteDataSet(Qry, out Error);
			}			
			return null;
		}

		/// <summary>
		/// Fills the caller's DataSet with two reads of TDSAnnualRecord, mapped in order to tables
		/// named TDSAnnualRecord and TDSAnnualRecord1. The first holds all rows of the form table;
		/// the second holds only those for the resolved table name, ordered by EmployeeID.
		/// </summary>
		void IDao.FillDataSet(DataSet objds, object sender, out string Error)
		{
			Error=string.Empty;
			string Qry = string.Empty;

			if (sender is HybridDictionary)
			{
				HybridDictionary Hash=(HybridDictionary)sender;

				string TableName=Conversion.C.IsEmpty(Hash[GarreZo.Field_TblName])?Conversion.C.Str(Hash[GarreZo.Field_FieldName]):Conversion.C.Str(Hash[GarreZo.Field_TblName]);

				Qry=@"select * From TDSAnnualRecord Where CompanyID='"+ EasyPay.Users.CompanyID+
					@"' and FormTypeID="+ Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]) + @"
and FormTableID=" + Conversion.C.Int(Hash[GarreZo.Field_TrnNo]) + @";
select * From TDSAnnualRecord Where CompanyID='"+ EasyPay.Users.CompanyID+
					@"' and FormTypeID="+ Conversion.C.Int(Hash[GarreZo.Field_FormTypeCode]) + @"
and FormTableID=" + Conversion.C.Int(Hash[GarreZo.Field_TrnNo]) + @"
and TableName='"+SqlText(TableName)+@"'
order by EmployeeID";
			}

			// Runs even when sender is not a HybridDictionary, in which case Qry is still the
			// empty string.
			qd.FillDataset(objds, Qry, out Error, new string[]{"TDSAnnualRecord", "TDSAnnualRecord1"});
		}
		#endregion

		/// <summary>
		/// Turns any value into SQL string-literal text by doubling each single quote, so it's
		/// becomes it''s. A null from C.Str becomes an empty string. Callers add the surrounding
		/// quotes themselves.
		/// </summary>
		private static string SqlText(object value)
		{
			string text=Conversion.C.Str(value);
			return text==null ? string.Empty : text.Replace("'", "''");
		}
	}
}
