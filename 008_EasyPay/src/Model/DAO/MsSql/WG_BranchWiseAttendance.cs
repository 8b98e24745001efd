/*
 * Builds one long command text from fixed fragments held in StringTable, a date, a flag and a mode
 * taken from a HybridDictionary, and the company id from Users, then runs it through an MSDataTier
 * and returns the resulting DataSet. Only SelectDataSet does work; the other IDao members set the
 * error text to empty and return null or zero. The text is built in a fixed order: one of two
 * opening blocks chosen by the mode, then four more blocks, then a chain of Replace calls keyed on
 * a company value. Because that last chain acts on the finished text, it rewrites matching
 * substrings in every block.
 */
using DAL;
using System;
using System.Data; 
using System.Collections.Specialized;
using System.Data.SqlClient;  
namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao through explicit interface members, so these methods can only be called
    /// through an IDao reference, not through a WG_BranchWiseAttendance variable.
    /// </summary>
    public class WG_BranchWiseAttendance : BaseDao,IDao
    {
        /// <summary>
        /// Each instance creates its own MSDataTier when it is constructed; within this class only
        /// SelectDataSet uses it.
        /// </summary>
        private MSDataTier dataTier = new MSDataTier();

        public WG_BranchWiseAttendance()
        {
        }
         
        /// <summary>
        /// Returns null for every input, including a HybridDictionary, and always sets e to empty.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object c,out string e)
        {
        
            e=string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)c;
            }
            return null;
        }

        /// <summary>
        /// Returns null with e empty when c is not a HybridDictionary; otherwise returns whatever
        /// dataTier.ExecuteDataSet yields, with its error text passed out through e. The same date
        /// parameter is read and converted again at each insert, so every block carries the one
        /// date.
        /// </summary>
        DataSet IDao.SelectDataSet(object c,out string e)
        {
            e = string.Empty;
            string sCmd = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)c;
                // Computed once and used at every point where the text takes one of two fragments;
                // the same comparison is repeated inline before each optional fragment 146583171,
                // so both always agree.
                bool isSpecialCompany = ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(144882816);
                //------REPORTING CRITERIA
                if ((ValueConverter.Str(param[StringTable.jj(143181338)]).ToLower() == StringTable.jj(146583155)) || (ValueConverter.Str(param[StringTable.jj(143181338)]).ToLower() == StringTable.jj(146583111)))
                {
                    // Taken when the mode matches either of two fragments. Only the parameter is
                    // lowercased before comparing, so differences in the case of the input do not
                    // matter.
                    sCmd = sCmd + StringTable.jj(146583113) + (isSpecialCompany ? StringTable.jj(143310613) : StringTable.jj(143313553)) + StringTable.jj(146583129);
                    if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(144882816))
                    {
                        sCmd += StringTable.jj(146583171);
                    }
                    // The company id is read from Users rather than from param, so the result
                    // depends on Users at call time. Two different format strings are used for the
                    // same date across the text, and each insert keeps the format given beside it.
                    sCmd = sCmd + StringTable.jj(146582909) + Users.CompanyID + StringTable.jj(146582817)
                        + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143280049))
                        + StringTable.jj(146583025);
                    // When the flag is true an extra fragment carrying the date is appended here,
                    // and the two Replace calls below later rewrite parts of this block.
                    if (ValueConverter.Bool(param[StringTable.jj(145364349)]))
                    {
                        sCmd = sCmd + StringTable.jj(146583035) + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143280049)) + StringTable.jj(143274813);
                    }
                    sCmd += StringTable.jj(143551607);
                    sCmd = sCmd + StringTable.jj(146582954)
                        + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                        + StringTable.jj(146582631)
                        + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                        + StringTable.jj(143274813);
                    if (ValueConverter.Bool(param[StringTable.jj(145364349)]))
                    {
                        sCmd = sCmd.Replace(StringTable.jj(145366622), StringTable.jj(145366581));
                        sCmd = sCmd.Replace(StringTable.jj(143270067), StringTable.jj(143273910));
                    }
                }
                else
                {
                    // Any other mode value lands here. This opening has no flag-dependent part;
                    // the date appears twice and the company id follows it.
                    sCmd = sCmd + StringTable.jj(146583113) + (isSpecialCompany ? StringTable.jj(143310613) : StringTable.jj(143313553)) + StringTable.jj(146582564);
                    if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(144882816))
                    {
                        sCmd += StringTable.jj(146583171);
                    }
                    sCmd = sCmd + StringTable.jj(146582296)
                        + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                        + StringTable.jj(143126470)
                        + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                        + StringTable.jj(146582430) + Users.CompanyID + StringTable.jj(146581852);
                }

                // Both branches continue with four blocks. Each starts with the same two-way
                // choice and the same optional fragment, and they differ only in the fixed
                // fragments around the inserts.
                sCmd = sCmd + StringTable.jj(146581784) + (isSpecialCompany ? StringTable.jj(143310613) : StringTable.jj(143313553)) + StringTable.jj(146581924);
                if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(144882816))
                {
                    sCmd += StringTable.jj(146583171);
                }
                // The date is inserted four times in this block, each time with the same format.
                sCmd = sCmd + StringTable.jj(146585424)
                    + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                    + StringTable.jj(146585402)
                    + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                    + StringTable.jj(146585372)
                    + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                    + StringTable.jj(146585585)
                    + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                    + StringTable.jj(146585545);
                sCmd = sCmd + StringTable.jj(146582954)
                    + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                    + StringTable.jj(146582631)
                    + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                    + StringTable.jj(143274813);

                // The two-way choice appears twice in this block: once at the start and once after
                // the second date insert.
                sCmd = sCmd + StringTable.jj(146585326) + (isSpecialCompany ? StringTable.jj(143310613) : StringTable.jj(143313553)) + StringTable.jj(146585257);
                if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(144882816))
                {
                    sCmd += StringTable.jj(146583171);
                }
                sCmd = sCmd + StringTable.jj(146584859) + Users.CompanyID + StringTable.jj(146584975)
                    + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                    + StringTable.jj(146584654)
                    + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                    + StringTable.jj(146584592)
                    + (isSpecialCompany ? StringTable.jj(143310613) : StringTable.jj(143313553))
                    + StringTable.jj(146584786);

                // Same shape as the previous block up to the dates, but it ends with a different
                // closing fragment and has no second two-way choice.
                sCmd = sCmd + StringTable.jj(146584712) + (isSpecialCompany ? StringTable.jj(143310613) : StringTable.jj(143313553)) + StringTable.jj(146584402);
                if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(144882816))
                {
                    sCmd += StringTable.jj(146583171);
                }
                sCmd = sCmd + StringTable.jj(146584859) + Users.CompanyID + StringTable.jj(146584975)
                    + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                    + StringTable.jj(146584654)
                    + ValueConverter.Date(param[StringTable.jj(146583008)]).ToString(StringTable.jj(143288094))
                    + StringTable.jj(146584551);

                // Tests the same key that set isSpecialCompany against further values, and only
                // the first match applies. Each of the first six cases rewrites the same five
                // substrings with its own replacements. The last case matches the value that set
                // isSpecialCompany and rewrites only two of them. With no match the text is run as
                // built.
                if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(143324728))
                {
                    // String.Replace rewrites every occurrence, so this one call changes the
                    // non-special fragment in the opening block and in all four later blocks. The
                    // calls run in sequence, so a later search text can also match inside text
                    // inserted by an earlier call in the same case.
                    sCmd = sCmd.Replace(StringTable.jj(143313553), StringTable.jj(143307148));
                    sCmd = sCmd.Replace(StringTable.jj(143323023), StringTable.jj(143350101));
                    sCmd = sCmd.Replace(StringTable.jj(143266708), StringTable.jj(143295152));
                    sCmd = sCmd.Replace(StringTable.jj(143384173), StringTable.jj(143384313));
                    sCmd = sCmd.Replace(StringTable.jj(143307197), StringTable.jj(143307163));
                }
                else if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(143324683))
                {
                    sCmd = sCmd.Replace(StringTable.jj(143313553), StringTable.jj(143313537));
                    sCmd = sCmd.Replace(StringTable.jj(143323023), StringTable.jj(143350085));
                    sCmd = sCmd.Replace(StringTable.jj(143266708), StringTable.jj(143266428));
                    sCmd = sCmd.Replace(StringTable.jj(143384173), StringTable.jj(143384064));
                    sCmd = sCmd.Replace(StringTable.jj(143307197), StringTable.jj(143307181));
                }
                else if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(143324905))
                {
                    sCmd = sCmd.Replace(StringTable.jj(143313553), StringTable.jj(143306808));
                    sCmd = sCmd.Replace(StringTable.jj(143323023), StringTable.jj(143350048));
                    sCmd = sCmd.Replace(StringTable.jj(143266708), StringTable.jj(143294788));
                    sCmd = sCmd.Replace(StringTable.jj(143384173), StringTable.jj(143383851));
                    sCmd = sCmd.Replace(StringTable.jj(143307197), StringTable.jj(143306773));
                }
                else if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(143324703))
                {
                    sCmd = sCmd.Replace(StringTable.jj(143313553), StringTable.jj(143306870));
                    sCmd = sCmd.Replace(StringTable.jj(143323023), StringTable.jj(143319329));
                    sCmd = sCmd.Replace(StringTable.jj(143266708), StringTable.jj(143295119));
                    sCmd = sCmd.Replace(StringTable.jj(143384173), StringTable.jj(143384248));
                    sCmd = sCmd.Replace(StringTable.jj(143307197), StringTable.jj(143306828));
                }
                else if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(143324888))
                {
                    sCmd = sCmd.Replace(StringTable.jj(143313553), StringTable.jj(143306982));
                    sCmd = sCmd.Replace(StringTable.jj(143323023), StringTable.jj(143350018));
                    sCmd = sCmd.Replace(StringTable.jj(143266708), StringTable.jj(143294821));
                    sCmd = sCmd.Replace(StringTable.jj(143384173), StringTable.jj(143384045));
                    sCmd = sCmd.Replace(StringTable.jj(143307197), StringTable.jj(143306992));
                }
                else if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(143324926))
                {
                    sCmd = sCmd.Replace(StringTable.jj(143313553), StringTable.jj(143306842));
                    sCmd = sCmd.Replace(StringTable.jj(143323023), StringTable.jj(143350077));
                    sCmd = sCmd.Replace(StringTable.jj(143266708), StringTable.jj(143294839));
                    sCmd = sCmd.Replace(StringTable.jj(143384173), StringTable.jj(143383935));
                    sCmd = sCmd.Replace(StringTable.jj(143307197), StringTable.jj(143306795));
                }
                else if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(146584540))
                {
                    sCmd = sCmd.Replace(StringTable.jj(143313553), StringTable.jj(143306946));
                    sCmd = sCmd.Replace(StringTable.jj(143323023), StringTable.jj(143350044));
                    sCmd = sCmd.Replace(StringTable.jj(143266708), StringTable.jj(143294801));
                    sCmd = sCmd.Replace(StringTable.jj(143384173), StringTable.jj(143383983));
                    sCmd = sCmd.Replace(StringTable.jj(143307197), StringTable.jj(143306919));
                }
                else if (ValueConverter.Str(param[StringTable.jj(144057915)]) == StringTable.jj(144882816))
                {
                    sCmd = sCmd.Replace(StringTable.jj(143384173), StringTable.jj(143384502));
                    sCmd = sCmd.Replace(StringTable.jj(143307197), StringTable.jj(143310820));
                }
                // The command text is run as built, and e carries the data tier's error text back
                // to the caller.
                return dataTier.ExecuteDataSet(sCmd, out e);
            }
            // Reached when c is not a HybridDictionary, including null, since the is test is false
            // for null; nothing is executed.
            return null;
        }

        /// <summary>
        /// Writes nothing and returns 0 with e empty for every input.
        /// </summary>
        int IDao.UpdateData(object c,out string e)           
        {
            e = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)c;
            }
            return 0;
        }

        /// <summary>
        /// Like UpdateData, inserts nothing and returns 0 with e empty whatever c holds.
        /// </summary>
        int IDao.InsertData(object c,out string e)
        {
            e = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)c;
            }
            return 0;
        }  
    }

}
