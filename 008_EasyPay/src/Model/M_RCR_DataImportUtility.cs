/*
 * Serves spreadsheet import screens: reading workbook files, fetching lookup lists and report
 * data, and uploading rows into database tables. Every entry point stores the request
 * HybridDictionary in Hash and acts only when its operation key is Quanolin.C.CLIENT. The
 * sub-operation key, or the destination table key for four risk reports, then picks one branch.
 * Workbook reads go to a DAL.XLDataTier created directly, and database work goes to a DAO created
 * by the name "DAO.MysqlDataTier" through ObjectFactory. Each branch leaves its result in
 * DataSource and ResultType, and a non-empty ExcMessage at the end turns Load and Crud results
 * into an Error.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;
using NHibernate;

namespace EasyPay.Model
{
    /// <summary>
    /// Data Import Utility
    /// </summary>
    public class M_RCR_DataImportUtility : ModelBase, IModel
    {
        #region --- METHODS ---

        /// <summary>
        /// Constructor
        /// </summary>
        public M_RCR_DataImportUtility()
            : base()
        {
        }

        /// <summary>
        /// Create passes Save, while Save and Update pass OverWrite and Update. In Crud the mode
        /// only decides which confirmation message a successful upload reports.
        /// </summary>
        void IModel.Save(object C)
        {
            Crud(C, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object C)
        {
            Crud(C, Enums.CRUDMode.Save);
        }

        void IModel.Update(object C)
        {
            Crud(C, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns its argument unchanged, whatever its type.
        /// </summary>
        private object ObjectValues(object C, bool InsertMode)
        {
            return C;
        }

        /// <summary>
        /// Upload imported data
        /// </summary>
        /// <param name="C">Request values</param>
        /// <param name="CurrentCrudMode">Save, update or overwrite</param>
        private void Crud(object C, Enums.CRUDMode CurrentCrudMode)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.CLIENT)
                {                     
                    // StrErr receives the DAO's error text. An empty string means the insert
                    // succeeded; any other value, null included since it is compared with
                    // string.Empty, is treated as failure and copied to ExcMessage.
                    string StrErr = string.Empty;                    
                   
                    // Plain upload and append (below) run the same InsertData call here; they
                    // differ only in the sub-operation value the DAO receives in Hash.
                    if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.XLDATAUPLOAD)
                    {
                        // Each branch creates its own DAO instance by name, and nothing is shared
                        // between branches.
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");                        
                        dao.InsertData(Hash, out StrErr);
                        if (StrErr == string.Empty)
                        {
                            ResultType = Enums.Result.Success;
                            // Create reports the save confirmation; Save and Update report the
                            // update confirmation.
                            Message = CurrentCrudMode == Enums.CRUDMode.Save ? Quanolin.C.SAVE_CONF : Quanolin.C.UPDATE_CONF;
                            ExcMessage = string.Empty;
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            Message = Quanolin.C.ERROR;
                            ExcMessage = StrErr;
                        }
                    }
                    // Upload-only-new checks for existing records first: when the check is true it
                    // returns an Alert with ALREADY_EXISTS and inserts nothing.
                    if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.XLDATAUPLOADONLYNEW)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = Quanolin.C.ALREADY_EXISTS;
                            ExcMessage = Quanolin.C.ALREADY_EXISTS;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {                            
                            // Reached only when the existence check is false; from here the
                            // outcome follows StrErr exactly as in the plain upload branch.
                            dao.InsertData(Hash, out StrErr);
                            if (StrErr == string.Empty)
                            {
                                ResultType = Enums.Result.Success;
                                Message = CurrentCrudMode == Enums.CRUDMode.Save ? Quanolin.C.SAVE_CONF : Quanolin.C.UPDATE_CONF;
                                ExcMessage = string.Empty;
                            }
                            else
                            {
                                ResultType = Enums.Result.Error;
                                Message = Quanolin.C.ERROR;
                                ExcMessage = StrErr;
                            }
                        }
                               
                    }

                    if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.XLDATAUPLOADAPPEND)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");                        
                        dao.InsertData(Hash, out StrErr);
                        if (StrErr == string.Empty)
                        {
                            ResultType = Enums.Result.Success;
                            Message = CurrentCrudMode == Enums.CRUDMode.Save ? Quanolin.C.SAVE_CONF : Quanolin.C.UPDATE_CONF;
                            ExcMessage = string.Empty;
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            Message = Quanolin.C.ERROR;
                            ExcMessage = StrErr;
                        }
                    }                    
                

                    // When an upload branch ran, ExcMessage is empty on success and holds the
                    // error text on failure, so this check confirms that branch's own result.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Quanolin.C.ERROR;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }

            }

        }

        void IModel.Load(object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                // cCode only receives the out value from the sheet-name and schema-preview reads.
                // It is not examined afterwards, so those two branches report Success unless
                // ExcMessage already holds text.
                string cCode = string.Empty;      
                if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.CLIENT)
                {
                    // Workbook branches read the file path from c_DIRSOURCE; all except the
                    // sheet-name read also take the sheet from c_TableName.
                    if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.XLDATAGETSHEETNAMES)
                    {
                        var dao = new DAL.XLDataTier();
                        string xlFileName = ValueConverter.Str(Hash[Quanolin.C.c_DIRSOURCE]);
                        DataSource = dao.ExecuteSheetNamesDataTable(xlFileName, out cCode);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.XLDATAGETCOLNAMES)
                    {
                        var dao = new DAL.XLDataTier();
                        string xlFileName = ValueConverter.Str(Hash[Quanolin.C.c_DIRSOURCE]);
                        string DirSubset = ValueConverter.Str(Hash[Quanolin.C.c_TableName]);


                        // ColumnNames takes no out parameter, so this branch has no error path of
                        // its own.
                        DataSource = dao.ColumnNames(xlFileName, DirSubset);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.XLDATAGETDATAABLE)
                    {
                        var dao = new DAL.XLDataTier();
                        string xlFileName = ValueConverter.Str(Hash[Quanolin.C.c_DIRSOURCE]);
                        string sheetName = ValueConverter.Str(Hash[Quanolin.C.c_TableName]);
                        // The c_CurrentApplication value is passed through as an object, without
                        // being interpreted here, to both the data read and the preview read.
                        object currentApp = Hash[Quanolin.C.c_CurrentApplication];                      
                        // This is the only workbook branch whose out parameter is ExcMessage, so
                        // only its failures reach the final error check.
                        DataSource = dao.ExecuteDataTable(currentApp, xlFileName, sheetName, out  ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.XLDATAGETSCHEMADATAABLE)/// Preview
                    {
                        var dao = new DAL.XLDataTier();
                        string xlFileName = ValueConverter.Str(Hash[Quanolin.C.c_DIRSOURCE]);
                        string sheetName = ValueConverter.Str(Hash[Quanolin.C.c_TableName]);
                        object currentApp = Hash[Quanolin.C.c_CurrentApplication];
                        DataSource = dao.ExecuteSchemaDataTable(currentApp, xlFileName, sheetName, out cCode);
                        ResultType = Enums.Result.Success;                     
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.DESTTBLCOMBOBOX 
                        || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.DESTTBLINIALOPERATION                        
                        || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.DESTDROPFIELDSDDL || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.SQLMAPPINGDDL
                        || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.TABLEDROPDOWN
                        || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.DESTTBLLIST
                        || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.DESTCOLUMNSDDL
                        || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.SOURCECOLUMNSDDL
                        || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.MAPPINGLISTDDL
                        || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.TRAININGPROGRAMDDL
                        || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.RISKMASTERDDL)
                    {
                        // These lookup sub-operations all make the same SelectData call; they
                        // differ only in the sub-operation value the DAO receives in Hash.
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out  ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.CREATETABLE)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out  ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.CREATETABLELOAD)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        // CREATETABLELOAD asks for SelectDataSet rather than SelectData, as do the
                        // heads, calendar, synthesis and summary branches below.
                        DataSource = dao.SelectDataSet(Hash, out  ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.CONFIGHINTGRID)
                    {                        
                        // Built by a static helper from Hash without a DAO, so ExcMessage is not
                        // set here.
                        DataSource = DAO.DataImportTableDefinitionStore.GetMappingFieldNullGrid(Hash);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.HINTDESTCOLLIST)
                    {
                        string[] StrCols;
                        // Builds a one-column table from the pipe-separated list in c_DestColList,
                        // naming the column from c_SQLTabColumnName. For example,
                        // "Code|Name|Grade" gives three rows: Code, Name and Grade. An empty list
                        // still splits into one empty-string row.
                        string StrDestCols = ValueConverter.Str(Hash[Quanolin.C.c_DestColList]);
                            StrCols = StrDestCols.Split('|');                        

                        System.Data.DataTable dt = new System.Data.DataTable();
                        System.Data.DataColumn ColCol;
                        System.Data.DataColumn[] PrimaryKeyColumns = new System.Data.DataColumn[1];
                        ColCol = new System.Data.DataColumn(ValueConverter.Str(Hash[Quanolin.C.c_SQLTabColumnName]), typeof(System.String));
                        dt.Columns.Add(ColCol);
                        PrimaryKeyColumns[0] = ColCol;
                            // The column is the primary key, so a list that repeats a value, such
                            // as "Code|Code", makes Rows.Add throw a ConstraintException on the
                            // second entry.
                            dt.PrimaryKey = PrimaryKeyColumns;

                            for (int i = 0; i < StrCols.Length; i++)
                            {                          
                               
                                System.Data.DataRow row = dt.NewRow();
                                row[0]= StrCols[i];                                                  
                                dt.Rows.Add(row);
                            }

                            // The rows hold the column names themselves, one per row, and the
                            // table becomes the whole result.
                            DataSource = dt;
                            ResultType = Enums.Result.Success;                        
                        
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.HINTBINDFILE)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        // SelectObject's result is converted to an int and compared with the
                        // current user's EmployeeCount. With 100 employees, a count of 120 or 100
                        // gives true, and 99 gives false.
                        int RecordCount = ValueConverter.Int(dao.SelectObject(Hash, out ExcMessage));                        

                        if (RecordCount >= Users.EmployeeCount)                        
                            DataSource = true;                        
                        else
                            DataSource = false;
                        // The boolean is the whole result; any text SelectObject put in ExcMessage
                        // still decides Error at the end.
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.TABLEDROPDOWNHEADS)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.CONFIGMAPPINGLIST)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.TRAININGPROGRAMPLANHEADER)
                    {                        
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == TableName.TRAININGPROGRAMCALENDER)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.TRAININGPROGRAMCOURSECAPTION)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.RISKBANKMASTER)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.RISKREGDETAILS)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_DestTableName]) == Quanolin.C.RISKANALYSIS)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_DestTableName]) == Quanolin.C.RISKSYNTHESIS)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_DestTableName]) == Quanolin.C.RISKTREATMENT)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_DestTableName]) == Quanolin.C.RISKSUMMARY)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.PAACMASTER)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.NEWEMERGING)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.CLMCOOSTTHRESHOLD)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.CLMCOSTSUMMARY)
                    {
                        var dao = (IDao)ObjectFactory.CreateObject("DAO.MysqlDataTier");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Any branch that left text in ExcMessage ends as Error with the generic
                    // message, while DataSource keeps whatever the branch assigned.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Quanolin.C.ERROR;
                        ResultType = Enums.Result.Error;                        
                        return;
                    }
                }

            }

        }

        /// <summary>
        /// Delete only records the request in Hash; it calls no DAO and leaves DataSource, Message
        /// and ResultType as they were.
        /// </summary>
        void IModel.Delete(object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
            }


        }

        #endregion        
    }
}
