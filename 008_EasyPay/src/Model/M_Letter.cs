/*
 * Handles the letter records behind the IModel operations. Each call receives a HybridDictionary
 * of request values and branches on ACTIONTYPE and MODELACTION. A "Transaction" call either writes
 * a TblLetter through the current NHibernate session inside a transaction or loads one by its id.
 * A "Selection" call hands the dictionary to a DAO created by type name through ObjectFactory, or
 * turns posted HTML into a PDF, .doc or .xls file under ~/Temp. Results come back through
 * inherited state (Hash, DataSource, Message, ExcMessage, ResultType), so each entry point assigns
 * Hash before any helper reads it.
 */
namespace EasyPay.Model {
    using System;
    using System.Collections.Specialized;
    using System.Web;
    using EasyPay.Model.DAO;
    using NHibernate;
    using NHibernate.Criterion;
    
    
    public class M_Letter : ModelBase, IModel {
        
        public M_Letter() {
        }
        
        /// <summary>
        /// OverWrite mode skips the duplicate check in SaveUpdate and ends in SaveOrUpdate, so an
        /// existing id is updated and a new one is inserted.
        /// </summary>
        void IModel.Save(object c) {
            this.SaveUpdate(c, Enums.CRUDMode.OverWrite);
        }
        
        /// <summary>
        /// Save mode runs the duplicate check, then session.Save, and on success reports M_ALL_002.
        /// </summary>
        void IModel.Create(object c) {
            this.SaveUpdate(c, Enums.CRUDMode.Save);
        }
        
        /// <summary>
        /// Update mode runs the same duplicate check, then updates the row keyed by LETTERPID and
        /// reports M_ALL_005.
        /// </summary>
        void IModel.Update(object c) {
            this.SaveUpdate(c, Enums.CRUDMode.Update);
        }
        
        /// <summary>
        /// Copies the form values in Hash onto a TblLetter; any other object comes back untouched.
        /// isUpdate decides whether the primary key is read from LETTERPID, and the one call in
        /// this class passes true. CompanyFid comes from the signed-in user's company, not from the
        /// form.
        /// </summary>
        private object loadFormObject(object c, bool isUpdate) {
            if ((c is EasyPayDomain.TblLetter)) {
                EasyPayDomain.TblLetter vRet = ((EasyPayDomain.TblLetter)(c));
                if (isUpdate) {
                    vRet.LetterPid = ValueConverter.Int(Hash["LETTERPID"]);
                }
                vRet.CompanyFid = Users.CompanyID;
                vRet.Lettercode = ValueConverter.Str(Hash["LETTERCODE"]);
                vRet.Lettername = ValueConverter.Str(Hash["LETTERNAME"]);
                vRet.Letterdesigntext = ValueConverter.Str(Hash["LETTERDESIGN"]);
                vRet.LettertypeFid = ValueConverter.Str(Hash["LETTERTYPEFID"]);
                vRet.LetterSubject = ValueConverter.Str(Hash["LETTERSUBJECT"]);
                vRet.LetterProtected = ValueConverter.Bool(Hash["LETTERPROTECT"]);
                vRet.LetterProtection = ValueConverter.Str(Hash["LETTERPROTECTION"]);
                vRet.Issuedonce = ValueConverter.Bool(Hash["ISSUEDONCE"]);
            }
            return c;
        }
        
        /// <summary>
        /// Only a HybridDictionary is acted on; anything else leaves every result property as it
        /// was. The Transaction branch writes a single TblLetter, while the Selection branch passes
        /// the whole dictionary to LetterDAO and works only through the DAO's own methods.
        /// </summary>
        private void SaveUpdate(object c, Enums.CRUDMode mode) {
            if ((c is HybridDictionary)) {
                Hash = ((HybridDictionary)(c));
                if ((ValueConverter.Str(Hash["ACTIONTYPE"]) == "Transaction")) {
                    // The CRUD mode is stored back into Hash so that the DAO receives it together
                    // with the form values in the duplicate check.
                    Hash["MODE"] = mode;
                    IDao _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LetterDAO, App_Code")));
                    // The entity is built from Hash before the transaction begins, so every mode
                    // writes the same field set.
                    EasyPayDomain.TblLetter obj = ((EasyPayDomain.TblLetter)(this.loadFormObject(new EasyPayDomain.TblLetter(), true)));
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try {
                        tx = session.BeginTransaction();
                        // OverWrite is left out here, so only Save and Update are refused when a
                        // matching record already exists.
                        if (((mode == Enums.CRUDMode.Save) 
                                    || (mode == Enums.CRUDMode.Update))) {
                            // A match returns before any write and reports an Alert; the letter
                            // type code only chooses which message key is shown.
                            if (_dao.CheckRecordExist(Hash, out ExcMessage)) {
                                if ((ValueConverter.Str(Hash["LETTERTYPECODE"]) == "HRIS_LETTER_ADMIN_OFFICIAL")) {
                                    Message = "M_LC_003";
                                    ExcMessage = "M_LC_003";
                                    ResultType = ModelBase.Enums.Result.Alert;
                                }
                                else {
                                    Message = "M_ALL_008";
                                    ExcMessage = "M_ALL_008";
                                    ResultType = ModelBase.Enums.Result.Alert;
                                }
                                return;
                            }
                        }
                        if ((mode == ModelBase.Enums.CRUDMode.Save)) {
                            session.Save(obj);
                        }
                        else if ((mode == ModelBase.Enums.CRUDMode.Update)) {
                            session.Update(obj, obj.LetterPid);
                        }
                        if ((mode == Enums.CRUDMode.OverWrite)) {
                            session.SaveOrUpdate(obj);
                        }
                        tx.Commit();
                        // The message depends on the mode: Save gives M_ALL_002, and Update and
                        // OverWrite both give M_ALL_005.
                        Message = ((mode == ModelBase.Enums.CRUDMode.Save) ? "M_ALL_002" : "M_ALL_005");
                        ExcMessage = string.Empty;
                        ResultType = ModelBase.Enums.Result.Success;
                        // The audit entry is written only after a successful commit, keyed by the
                        // letter id, code and name.
                        Core.AuditController.WriteAudit(obj.LetterPid.ToString(), obj.Lettercode, obj.Lettername, null, mode, Core.AuditController.AuditTypes.HRIS_Letter_Design);
                    }
                    catch (Exception _ex) {
                        tx.Rollback();
                        ResultType = ModelBase.Enums.Result.Error;
                        Message = "M_ALL_003";
                        // The outer and inner exception messages are joined on AppManager.NewLine,
                        // so a wrapped database error still reaches ExcMessage.
                        ExcMessage = _ex.Message + AppManager.NewLine + (_ex.InnerException != null ? _ex.InnerException.Message : string.Empty);
                    }
                }
                else if ((ValueConverter.Str(Hash["ACTIONTYPE"]) == "Selection")) {
                    IDao _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LetterDAO, App_Code")));
                    string _CheckHash = string.Empty;
                    // Insert changes MODELACTION twice to run two lookups through GetStringData,
                    // so after this branch Hash holds "SelectionLetterCode" and no longer
                    // "Insert". The second lookup's out value overwrites the first.
                    if ((ValueConverter.Str(Hash["MODELACTION"]) == "Insert")) {
                        DataSource = _dao.InsertData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                        Hash["MODELACTION"] = "SelectionRegularizedDescriptionDTR";
                        string _StrOriginal = ("<DTRPAIRDESCRIPTION> = " + _dao.GetStringData(Hash, out _CheckHash));
                        Hash["MODELACTION"] = "SelectionLetterCode";
                        string _CheckHash2 = _dao.GetStringData(Hash, out _CheckHash);
                        // A DATETOUSE of exactly " /  /" counts as a blank masked date and is
                        // audited as empty. Any other value has " / / " removed before it is
                        // parsed and reformatted with AppManager.DateFormat.
                        Core.AuditController.WriteAudit(ValueConverter.Str(Hash["EMPLOYEEFID"]), ((ValueConverter.Str(Hash["DATETOUSE"]) != " /  /") ? ValueConverter.Date(ValueConverter.Str(Hash["DATETOUSE"]).Replace(" / / ", string.Empty)).ToString(AppManager.DateFormat) : string.Empty), _StrOriginal, ValueConverter.Str(Hash["EMPLOYEEFID"]), mode, Core.AuditController.AuditTypes.HRIS_Letter_Design, _CheckHash2);
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "Update")) {
                        DataSource = _dao.UpdateData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "Solve")) {
                        // Solve runs the processing step first and stores its result as
                        // ACCEPTEDREMARKS. It then switches MODELACTION to Insert and inserts
                        // through the DAO, so DataSource ends up holding the insert result.
                        DataSource = Core.CTCProcess.StartProcessing(Hash);
                        Hash["MODELACTION"] = "Insert";
                        Hash["HEmployeeFID"] = Hash["HEmployeeFID"];
                        Hash["ACCEPTEDREMARKS"] = DataSource;
                        DataSource = _dao.InsertData(Hash, out ExcMessage);
                        Message = "DTR Correction has been successfully solved.";
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    // Any text the DAO put in ExcMessage turns the branch result into an Error
                    // with the generic M_ALL_003, even after Success was set above.
                    if (!ValueConverter.IsEmpty(ExcMessage)) {
                        Message = "M_ALL_003";
                        ResultType = ModelBase.Enums.Result.Error;
                    }
                }
            }
        }
        
        /// <summary>
        /// Most Selection actions differ only in which DAO they create. The dictionary goes to
        /// SelectData unchanged, so the choice of query rests with the DAO.
        /// </summary>
        void IModel.Load(object c) {
            if ((c is HybridDictionary)) {
                Hash = ((HybridDictionary)(c));
                if ((ValueConverter.Str(Hash["ACTIONTYPE"]) == "Selection")) {
                    IDao _dao = null;
                    if (((ValueConverter.Str(Hash["MODELACTION"]) == "EasyPay.Model.DAO.LetterDAO, App_Code") 
                                || ((ValueConverter.Str(Hash["MODELACTION"]) == "CheckDuplicate") 
                                || (ValueConverter.Str(Hash["MODELACTION"]) == StringTable.ResolveString(143908491))))) {
                        _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LetterDAO, App_Code")));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "AdviceSlip")) {
                        _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LetterDAO, App_Code")));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "AdviceSlip3Per")) {
                        _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LetterDAO, App_Code")));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "COCindication")) {
                        // The two COC actions read through LeaveApplicationDAO instead of
                        // LetterDAO.
                        _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LeaveApplicationDAO, App_Code")));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "COCcomputation")) {
                        _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LeaveApplicationDAO, App_Code")));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "PreviewNotice")) {
                        _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LetterDAO, App_Code")));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "OBcomputation")) {
                        _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LetterDAO, App_Code")));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "IndividualItem")) {
                        // Returns the ASP.NET session value whose key is given in the "Session"
                        // entry of Hash, converted to a string.
                        DataSource = ValueConverter.Str(HttpContext.Current.Session[ValueConverter.Str(Hash["Session"])]);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "Preview2")) {
                        // Each ####FORCE#### marker starts a new PDF page. For example
                        // "A####FORCE####B" gives two pages, "A" and "B". Because the split keeps
                        // empty entries, "A####FORCE####" also gives two pages, the second one
                        // empty.
                        string _HTML = ValueConverter.Str(Hash["HTMLResults"]);
                        EasyPay.Utils.HtmlToPdfBuilder builder = new EasyPay.Utils.HtmlToPdfBuilder(iTextSharp.text.PageSize.LETTER);
                        if (_HTML.Contains("####FORCE####")) {
                            string[] _PageSplitter = _HTML.Split(new string[] {
                                        "####FORCE####"}, StringSplitOptions.None);
                            for (int i = 0; (i < _PageSplitter.Length); i++) {
                                EasyPay.Utils.HtmlPdfPage page;
                                page = builder.AddPage();
                                page.AppendHtml(_PageSplitter[i]);
                            }
                        }
                        else {
                            EasyPay.Utils.HtmlPdfPage page;
                            page = builder.AddPage();
                            page.AppendHtml(_HTML);
                        }
                        byte[] pdfBytes = builder.RenderPdf();
                        // The file gets a unique name in ~/Temp, and only that name is returned,
                        // so the caller must build the path or URL itself.
                        string _FileName = (AppManager.GetUniqueString(true) + ".pdf");
                        string _FilePath = (ValueConverter.Str(HttpContext.Current.Server.MapPath("~/Temp/")) + ("\\" + _FileName));
                        System.IO.File.WriteAllBytes(_FilePath, pdfBytes);
                        DataSource = _FileName;
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "Preview3")) {
                        // Writes the HTML, with page markers removed, as plain text into a .doc
                        // file. Write errors are swallowed, so the file name is returned even if
                        // nothing was written.
                        string _FileName = (AppManager.GetUniqueString(true) + ".doc");
                        string _FilePath = (ValueConverter.Str(HttpContext.Current.Server.MapPath("~/Temp/")) + ("\\" + _FileName));
                        string _HTML = ValueConverter.Str(Hash["HTMLResults"]);
                        if (_HTML.Contains("####FORCE####")) {
                            _HTML = _HTML.Replace("####FORCE####", string.Empty);
                        }
                        System.IO.StreamWriter file = null;
                        try {
                            file = System.IO.File.CreateText(_FilePath);
                            file.WriteLine(_HTML);
                            file.Close();
                        }
                        catch (Exception) {
                        }
                        DataSource = _FileName;
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "Preview4")) {
                        // Same as Preview3 but with an .xls extension.
                        string _FileName = (AppManager.GetUniqueString(true) + ".xls");
                        string _FilePath = (ValueConverter.Str(HttpContext.Current.Server.MapPath("~/Temp/")) + ("\\" + _FileName));
                        string _HTML = ValueConverter.Str(Hash["HTMLResults"]);
                        if (_HTML.Contains("####FORCE####")) {
                            _HTML = _HTML.Replace("####FORCE####", string.Empty);
                        }
                        System.IO.StreamWriter file = null;
                        try {
                            file = System.IO.File.CreateText(_FilePath);
                            file.WriteLine(_HTML);
                            file.Close();
                        }
                        catch (Exception) {
                        }
                        DataSource = _FileName;
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "LetterCode")) {
                        _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LetterDAO, App_Code")));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    // Any DAO error message from the branches above becomes an Error with
                    // M_ALL_003, replacing the Success set inside the branch.
                    if (!ValueConverter.IsEmpty(ExcMessage)) {
                        Message = "M_ALL_003";
                        ResultType = ModelBase.Enums.Result.Error;
                        return;
                    }
                }
                else if (((ValueConverter.Str(Hash["ACTIONTYPE"]) == "Transaction") 
                            && (ValueConverter.Str(Hash["MODELACTION"]) == "EasyPay.Model.DAO.LetterDAO, App_Code"))) {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblLetter model = new EasyPayDomain.TblLetter();
                    try {
                        // The entity is filled by the id in LETTERPID and then evicted. The
                        // instance returned in DataSource is therefore detached, and later changes
                        // to it are not flushed by this session.
                        session.Load(model, ValueConverter.Int(Hash["LETTERPID"]));
                        DataSource = model;
                        session.Evict(model);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    catch (Exception _ex) {
                        Message = "M_ALL_003";
                        ExcMessage = _ex.Message + AppManager.NewLine + (_ex.InnerException != null ? _ex.InnerException.Message : string.Empty);
                        ResultType = ModelBase.Enums.Result.Error;
                    }
                }
            }
        }
        
        /// <summary>
        /// A Transaction removes the TblLetter row with the given LETTERPID. A Selection removes
        /// issued letter data through LetterDAO.
        /// </summary>
        void IModel.Delete(object c) {
            if ((c is HybridDictionary)) {
                Hash = ((HybridDictionary)(c));
                if ((ValueConverter.Str(Hash["ACTIONTYPE"]) == "Transaction")) {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try {
                        tx = session.BeginTransaction();
                        // LETTERPID goes through ValueConverter.Int before it is put into the HQL
                        // delete query.
                        session.Delete(("from TblLetter where LetterPid = " + ValueConverter.Int(Hash["LETTERPID"])));
                        tx.Commit();
                        Message = "M_ALL_004";
                        ExcMessage = string.Empty;
                        ResultType = ModelBase.Enums.Result.Success;
                        Core.AuditController.WriteAudit(ValueConverter.Str(Hash["LETTERPID"]), string.Empty, string.Empty, null, ModelBase.Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.HRIS_Letter_Design);
                    }
                    catch (Exception) {
                        tx.Rollback();
                        Message = StringTable.ResolveString(146609691);
                        ExcMessage = StringTable.ResolveString(146609691);
                        ResultType = ModelBase.Enums.Result.Alert;
                    }
                }
                else if ((ValueConverter.Str(Hash["ACTIONTYPE"]) == "Selection")) {
                    IDao _dao = null;
                    Hash = ((HybridDictionary)(c));
                    if ((ValueConverter.Str(Hash["ACTIONTYPE"]) == "Selection")) {
                        // Only AdviceSlip3Per calls DeleteData. Any other MODELACTION leaves
                        // rowAffected at 0, which reaches the success message and the audit entry.
                        int rowAffected = 0;
                        if ((ValueConverter.Str(Hash["MODELACTION"]) == "AdviceSlip3Per")) {
                            _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LetterDAO, App_Code")));
                            rowAffected = _dao.DeleteData(Hash, out ExcMessage);
                        }
                        // Only a negative row count counts as failure. Zero rows is reported as
                        // success, and ExcMessage is not checked on this path.
                        if ((rowAffected < 0)) {
                            Message = "M_ALL_003";
                            ResultType = ModelBase.Enums.Result.Error;
                            return;
                        }
                        Message = "M_ALL_004";
                        ResultType = ModelBase.Enums.Result.Success;
                        // This audit entry is keyed by INDIVIDUALPID and filed under the letter
                        // issuance audit type, unlike the letter design deletes above.
                        Core.AuditController.WriteAudit(ValueConverter.Str(Hash["INDIVIDUALPID"]), string.Empty, string.Empty, null, ModelBase.Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Letter_management_and_Issuals);
                    }
                }
            }
        }
    }
}
