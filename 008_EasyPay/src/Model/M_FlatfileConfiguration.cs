/*
 * Stores and reads flat-file designer settings. Each IModel call takes a HybridDictionary, stores
 * it as Hash and, when DataTransferMode is Literal.External, passes it to a DAO that ObjectFactory
 * creates from a type name. The private Update chooses insert, select-object or update from fixed
 * module-name strings and then writes an audit entry through AuditController. On the update path,
 * the audit type follows the SubmoduleName entry. Load runs SelectData only for five module names
 * resolved through StringTable, and Delete marks Hash with the Delete operation, deletes through
 * the DAO and audits on success.
 */
using System.Collections.Specialized;
using System.IO;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;
using Telerik.Web.UI;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_FlatfileConfiguration : ModelBase, IModel
    {
        public M_FlatfileConfiguration() { }

        #region IModel Members

        /// <summary>
        /// The three entry points differ only in the CRUD mode. That mode reaches AuditController
        /// as the audited action and does not decide which DAO call runs.
        /// </summary>
        void IModel.Save(object c)
        {
            this.Update(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            this.Update(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.Update(c, Enums.CRUDMode.Update);
        }

        private object assignValues(object c, bool isCreateMode)
        {
            return c;
        }
        
        private void Update(object c, Enums.CRUDMode cRUDMode)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {
                    IDao Obj = (IDao)ObjectFactory.CreateObject("EasyPay.Model.M_FlatfileConfiguration_Dao");
                    // Module "1000161" inserts a record. The value the DAO returns is read as the
                    // record key and audited as Flat_File_Designer_Details together with the
                    // description.
                    if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == "1000161")
                    {
                        int intFlatfilePid = 0;
                        this.DataSource = Obj.InsertData(this.Hash, out this.ExcMessage);
                        // ValueConverter.Int converts the DataSource returned by the insert, so
                        // the audit records the key the DAO reported, not one taken from Hash.
                        intFlatfilePid = ValueConverter.Int(DataSource);
                        this.ResultType = Enums.Result.Success;
                        // The audit is written before the ExcMessage check at the end of the
                        // method, so it is recorded whatever that check decides.
                        AuditController.WriteAudit(ValueConverter.Str(intFlatfilePid), ValueConverter.Str(Hash["FlatfilePkCols"]), ValueConverter.Str(Hash["FlatFilename"]), ValueConverter.Str(Hash["Description"]), cRUDMode, AuditController.AuditTypes.Flat_File_Designer_Details);
                    }
                    else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == "1000172")
                    {
                        int intFlatfilePid = 0;
                        // Module "1000172" calls SelectObject instead of InsertData. Its result is
                        // still converted to an int key and audited as a Flat_File_Designer action
                        // with an empty description.
                        this.DataSource = Obj.SelectObject(this.Hash, out this.ExcMessage);
                        intFlatfilePid = ValueConverter.Int(DataSource);
                        this.ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(ValueConverter.Str(intFlatfilePid), ValueConverter.Str(Hash["FlatfilePkCols"]), ValueConverter.Str(Hash["FlatFilename"]), string.Empty, cRUDMode, AuditController.AuditTypes.Flat_File_Designer);
                    }
                    else if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == "1000191" || ValueConverter.Str(this.Hash[Literal.ModuleName]) == "1000183")
                    {
                        // Both "1000191" and "1000183" run UpdateData. The audit that follows
                        // depends on which designer node SubmoduleName names, and no audit is
                        // written for any other submodule.
                        this.DataSource = Obj.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (ValueConverter.Str(this.Hash[Literal.SubmoduleName]) == EasyPay.ProgramTree.Nodes.Pre_Deployment_Setup_Flat_File_Designer_Details)
                        {
                            // The audited key is FlatfilePKCols, or Description when that entry
                            // reads as an empty string. For example, FlatfilePKCols "" with
                            // Description "Bank file" audits the key "Bank file".
                            AuditController.WriteAudit((ValueConverter.Str(this.Hash["FlatfilePKCols"])) == string.Empty ? ValueConverter.Str(this.Hash["Description"]) : ValueConverter.Str(this.Hash["FlatfilePKCols"]), ValueConverter.Str(Hash["FlatfilePkCols"]), ValueConverter.Str(Hash["FlatFilename"]), ValueConverter.Str(this.Hash["Description"]), cRUDMode, AuditController.AuditTypes.Flat_File_Designer_Details);
                        }
                        else if (ValueConverter.Str(this.Hash[Literal.SubmoduleName]) == EasyPay.ProgramTree.Nodes.Pre_Deployment_Setup_Flat_File_Designer)
                        {
                            AuditController.WriteAudit((ValueConverter.Str(this.Hash["FlatfilePKCols"])) == string.Empty ? ValueConverter.Str(this.Hash["Description"]) : ValueConverter.Str(this.Hash["FlatfilePKCols"]), ValueConverter.Str(Hash["FlatfilePkCols"]), ValueConverter.Str(Hash["FlatFilename"]), string.Empty, cRUDMode, AuditController.AuditTypes.Flat_File_Designer);
                        }
                        
                    }
                    // This error check covers all three branches. A non-empty ExcMessage replaces
                    // Message with Literal.SystemErr and turns Success into Error. An unrecognised
                    // module name runs no DAO call and leaves ExcMessage as it was.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Literal.SystemErr;
                        this.ResultType = Enums.Result.Error;
                    }
                }
                

         }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {
                    // Obj stays null unless ModuleName matches one of the five StringTable
                    // entries. In that case nothing is selected and only the error check below
                    // runs.
                    IDao Obj = null;
                    if (ValueConverter.Str(this.Hash[Literal.ModuleName]) == StringTable.ResolveString(144484630) || ValueConverter.Str(this.Hash[Literal.ModuleName]) == StringTable.ResolveString(144484372) || ValueConverter.Str(this.Hash[Literal.ModuleName]) == StringTable.ResolveString(144484487) || ValueConverter.Str(this.Hash[Literal.ModuleName]) == StringTable.ResolveString(144484787) || ValueConverter.Str(this.Hash[Literal.ModuleName]) == StringTable.ResolveString(144488424))
                    {
                        Obj = (IDao)ObjectFactory.CreateObject("EasyPay.Model.M_FlatfileConfiguration_Dao");
                        this.DataSource = Obj.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Literal.SystemErr;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {
                    // The Delete operation is written into Hash before the DAO call, so DeleteData
                    // receives it along with the rest of the request.
                    this.Hash[Literal.Operation] = Enums.CRUDMode.Delete;

                    IDao Obj = (IDao)ObjectFactory.CreateObject("EasyPay.Model.M_FlatfileConfiguration_Dao");
                    int intStatus = 0;
                    intStatus = Obj.DeleteData(this.Hash, out this.ExcMessage);
                    // A negative status is the only failure tested here. ExcMessage from the DAO
                    // is not checked, and a zero or positive status is reported as a successful
                    // deletion.
                    if (intStatus < 0)
                    {
                        this.Message = Literal.SystemErr;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                    this.Message = Literal.RecordDeletedSuccessfully;
                    this.ResultType = Enums.Result.Success;
                    if (ValueConverter.Str(this.Hash[Literal.SubmoduleName]) == EasyPay.ProgramTree.Nodes.Pre_Deployment_Setup_Flat_File_Designer_Details)
                    {
                        // The audited key falls back to FlatFilename when FlatfilePKCols is empty.
                        // The remaining audit fields are blank strings.
                        AuditController.WriteAudit(ValueConverter.Str(this.Hash["FlatfilePKCols"]) == string.Empty ? ValueConverter.Str(this.Hash["FlatFilename"]) : ValueConverter.Str(this.Hash["FlatfilePKCols"]), string.Empty, string.Empty, string.Empty, Enums.CRUDMode.Delete, AuditController.AuditTypes.Flat_File_Designer_Details);
                    }
                    else if (ValueConverter.Str(this.Hash[Literal.SubmoduleName]) == EasyPay.ProgramTree.Nodes.Pre_Deployment_Setup_Flat_File_Designer)
                    {
                        AuditController.WriteAudit(ValueConverter.Str(this.Hash["FlatfilePKCols"]) == string.Empty ? ValueConverter.Str(this.Hash["FlatFilename"]) : ValueConverter.Str(this.Hash["FlatfilePKCols"]), string.Empty, string.Empty, string.Empty, Enums.CRUDMode.Delete, AuditController.AuditTypes.Flat_File_Designer);
                    }
                }
            }
        }
        #endregion
        
    }
}
