/*
 * Saves and loads attendance settings through one DAO and reports results through the inherited
 * members. Save, Create and Update all reach save, which inserts only for "FRM-12768" whatever
 * mode it received and exposes the DAO result as DataSource. Load selects for "NRF-06160" or for a
 * code resolved from the string table. Delete only records its input in Hash.
 */
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_AttendanceSetting : ModelBase, IModel
    {
        public M_AttendanceSetting()
        {
        }


        void IModel.Save(object c)
        {
            save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            save(c, Enums.CRUDMode.Update);
        }


        private object _intSave(object c, bool isResume)
        {
            {
                return c;
            }

        }


        private void save(object c, Enums.CRUDMode PCRUD)
        {

            if (c is System.Collections.Specialized.HybridDictionary)
            {

                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["FormGUID"]) == "FRM-00463")
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143056366));
                    // InsertData runs for this code even when save was reached through Save or
                    // Update.
                    if (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-12768")
                    {
                        DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        Message = "Attendance Setting updated successfully";
                        ResultType = Enums.Result.Success;
                    }
                    // This check runs after the Success assignment, so a non-empty ExcMessage
                    // overrides it. Message then carries the raw DAO text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }



        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["FormGUID"]) == "FRM-00463")
                {

                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143056366));
                    // Either the resolved reference code or "NRF-06160" runs the same SelectData
                    // with the full Hash.
                    if (ValueConverter.Str(Hash["ReferenceGUID"]) == StringTable.ResolveString(142992597) || ValueConverter.Str(Hash["ReferenceGUID"]) == "NRF-06160")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Unlike save, Load reports a generic resolved message rather than the DAO
                    // text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        void IModel.Delete(object c)
        {
            if ((c is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
            }
        }
    }



}
