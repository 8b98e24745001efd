/*
 * Answers lookup requests for drop-down style lists. The caller passes a HybridDictionary whose
 * Option entry names the list. SelectData checks that value against a long chain of comparisons,
 * builds one fixed SQL text for the first match, and hands it to the shared MSDataTier instance,
 * returning its DataTable and message. Most option values are names of Attributes members taken
 * with nameof, while a few are literal strings. Several queries splice in Users.CompanyID, and
 * some read further keys from the same dictionary. An argument that is not a HybridDictionary, or
 * an Option that no branch handles, yields null.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay;
using EasyPay.Model;
using Conversion;
using DAL;

namespace IXTARIX.Model.DAO.MsSql
{
	/// <summary>
	/// Implements IDao only for reading and declares no field besides msd, so one instance can
	/// serve repeated SelectData calls.
	/// </summary>
	public class LoadDdl: BaseDao, EasyPay.Model.DAO.IDao
	{
        #region Declaration

        /// <summary>
        /// Created along with the LoadDdl instance and reused by every branch of SelectData, since
        /// all queries go through its ExecuteDataTable.
        /// </summary>
        MSDataTier msd = new MSDataTier();

        #endregion

        /// <summary>
        /// Does nothing, because msd is already set by its field initializer before this body runs.
        /// </summary>
        public LoadDdl()
		{
            

        }

        #region Model.DAO.IDao Members

        /// <summary>
        /// Explicit interface implementation, so it can only be called through an IDao reference
        /// and not on a LoadDdl variable. Msg is assigned first so that callers get an empty
        /// message on the paths that return null.
        /// </summary>
        DataTable EasyPay.Model.DAO.IDao.SelectData(object o, out string Msg)
        {
            Msg = string.Empty;

            // The type test guards the cast below. Any other argument, including null, skips every
            // query.
            if (o is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)o;

                // Branches are tested top to bottom and each one returns, so for a given Option
                // only the first matching block decides the query. CompanyID is appended unquoted
                // here, so a value of 5 yields ...where CompanyNumber=5 as a bare literal.
                if (C.Str(hd["Option"]) == "OneRow")
                {
                    string Qry = "Select * from tblCompany where CompanyNumber=" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "OneRowBoard")
                {
                    // Returns a single column renamed Boardmom1, taken from the tblCylinders row
                    // whose slno equals Users.CompanyID. Callers therefore read the value by that
                    // alias rather than by FullCylinders.
                    string Qry = "Select tblCylinders.FullCylinders AS Boardmom1 from tblCylinders where slno=" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                // nameof yields the bare member name, so the caller must put the text
                // ListUserCategoryEditDelete in Option. Renaming the Attributes member changes the
                // string this branch expects.
                if (C.Str(hd["Option"]) == nameof(Attributes.ListUserCategoryEditDelete))
                {
                    // The level and ID bounds are quoted literals, so whether they compare as
                    // numbers or as text depends on the column types in the database. Results come
                    // back ordered by UserCatID.
                    string Qry = "select * from tblUserCategory where (UserCatlevel<'10' and UserCatlevel>'1') or UserCatID>'10' order by UserCatID asc";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfLocationDes))
                {
                    // Combines the DES and COURIER rows. Under an ordinary alphabetical collation,
                    // ordering by DesLocation puts all COURIER rows before all DES rows.
                    string Qry = "Select * from tblFileLocations  where DesLocation='DES' OR DesLocation='COURIER' order by DesLocation asc";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfLocationSource))
                {
                    string Qry = "select * from tblFileLocations where DesLocation='SOURCE' order by DesLocation asc";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfConfiguration))
                {
                    // Sorts on the part of ivrsExtension from its first digit onward. For EXT12,
                    // patindex gives 4 and substring returns 12. The key stays a string, so 12
                    // sorts before 9.
                    string Qry ="select * from tblinvalidcalls order by substring(ivrsExtension,patindex('%[0-9]%',ivrsExtension),len(ivrsExtension)) asc";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.GetListOfIvrs))
                {
                    // Reads the same table as ListOfConfiguration but with no ORDER BY, so row
                    // order is whatever the server returns.
                    string Qry = "select * from tblinvalidcalls";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.GeCallerIdMasking))
                {
                    // Returns every tblcompany row, not just the row for Users.CompanyID that
                    // OneRow selects.
                    string Qry = "select * from tblcompany";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfLocationSource))
                {
                    string Qry = "Select * from tblFileLocations where DesLocation='SOURCE'";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListFileLocation))
                {
                    string Qry = "Select * from tblFileLocations";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.UserCatDdl))
                {
                    string Qry = "Select * from tblUserCategory";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfLocationDes))
                {
                    string Qry = "Select * from tblFileLocations where DesLocation='DES' OR DesLocation='COURIER'" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.UserCat))
                {
                    // UserCatDdl and UserCat send the same text, so either option returns the
                    // whole tblUserCategory table.
                    string Qry = "select * from tblUserCategory";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfUser))
                {
                    // Lists only activated users, and returns only the UserName and userid
                    // columns.
                    string Qry = "select tblUsers.UserName, tblUsers.userid from tblUsers where tblUsers.Activated=1";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfUser))
                {
                    string Qry = "select tblUsers.UserName, tblUsers.userid from tblUsers where tblUsers.Activated=1" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfLocationDes))
                {
                    string Qry = "Select * from tblFileLocations where DesLocation='DES' OR DesLocation='COURIER'" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfLocationSource))
                {
                    string Qry = "Select * from tblFileLocations where DesLocation='SOURCE'";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.GetCallerid))
                {
                    string Qry = "select * from tblCompany";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfLocationDes))
                {
                    string Qry = "select * from tblFileLocations where DesLocation='DES' or DesLocation='COURIER'" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.GetTabs))
                {
                    string Qry = "select  *  from tblUserTabs where UserId='" + Users.CompanyID + "'";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.GetPrev))
                {
                    string Qry = "select tblUserPreviledges.* from tblUserPreviledges";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfLocationSourceAndDes))
                {
                    string Qry = "Select * from tblFileLocations ";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfCaseRepByCaseWise))
                {
                    // Rows with an empty or NULL level2, level3 or level4 are dropped, because
                    // NULL<>'' is not true. The sort key starts at the first digit of level1 and
                    // takes as many characters as that position number. For Item 2.5, patindex is
                    // 6, substring yields 2.5, and the decimal key is 2.50.
                    string Qry = "  select * from tblcallcategory where  level2<>'' and level3<>'' and level4<>''  Order by convert(decimal(10,2), substring(level1,(patindex('%[0-9]%',level1)),(patindex('%[0-9]%',level1))))";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfName))
                {
                    string Qry = "select * from tblInwardContent";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfCurrierNo))
                {
                    // The != '' test also drops rows whose CurrierNo is NULL.
                    string Qry = "select * from tblinwardcontent where CurrierNo!='' ";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfCurrierNo))
                {
                    string Qry = "select * from tblinwardcontent where CurrierNo!='' " + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.SubCategory))
                {
                    // Needs a subcat entry in hd besides Option. Its value goes through C.Int and
                    // is then quoted against Level3, and only rows with Level1 equal to FO AUDIT
                    // MEMOS can match.
                    string Qry = "select tblCallCategory.* from tblCallCategory where tblCallCategory.Level3='" + C.Int(hd["subcat"]) + "' AND Level1='FO AUDIT MEMOS'";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListDis))
                {
                    // Keyed by the Fid entry of hd. Since Level1 is also filtered to FO AUDIT
                    // MEMOS, every returned row holds that same value, and only the number of rows
                    // varies.
                    string Qry = "select tblCallCategory.Level1 from tblCallCategory where tblCallCategory.Level3='" + C.Int(hd["Fid"]) + "' AND Level1='FO AUDIT MEMOS'";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.ListOfTypeOfTask))
                {
                    string Qry = "select * from tblTypeOfTask";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.DDlAcknowledgeno))
                {
                    string Qry = "select InwardId as No from tblInwardContent Where InwardMonth ='";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == nameof(Attributes.Selectcategory))
                {
                    // DISTINCT collapses repeated level2 values, so each category appears once.
                    string Qry = "select DISTINCT(tblcallcategory.level2) from tblcallcategory";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + C.Int(hd[""]) + "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + C.Int(hd[""]) + "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + C.Str(hd[""]).Replace("'", "''") + "";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + C.Str(hd[""]).Replace("'", "''") + "" + Users.CompanyID + "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID + "";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID + "";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                if (C.Str(hd["Option"]) == "")
                {
                    string Qry = "" + Users.CompanyID + "";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
            }
            // Reached when o is not a HybridDictionary or no branch above matched. Msg stays
            // empty, so callers see null with no message.
            return null;
        }

        #endregion
    }
}
