/*
 * Inserts, updates, loads and deletes attendance statuses through one DAO, built from the same
 * string-table entry in every method. save chooses insert or update from the ReferenceGUID rather
 * than from the CRUD mode, so Save, Create and Update each do whatever the code names. Each method
 * writes its outcome to the inherited DataSource, Message and ResultType, and a non-empty
 * ExcMessage overrides Success. Delete is refused with an Alert when CheckRecordExist is true and
 * otherwise goes ahead.
 */
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_AttendanceStatus : ModelBase, IModel
    {
        public M_AttendanceStatus()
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
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144420605));
                    // Either of these two codes inserts, regardless of which IModel method was
                    // called.
                    if (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13304" || ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13334")
                    {
                        DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        Message = "Attendance Setting updated successfully";
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13311" || ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13315")
                    {
                        // Either of these two codes updates. UpdateData's return value becomes
                        // DataSource.
                        DataSource = objDAO.UpdateData(Hash, out ExcMessage);
                        Message = "Attendance Status updated successfully";
                        ResultType = Enums.Result.Success;
                    }

                    // This check runs after either branch and reports the raw DAO text as Message.
                    // An unmatched code leaves DataSource untouched and reaches only this check.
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

                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144420605));
                    // Both branches send the full Hash, ReferenceGUID included, to the same
                    // SelectData call.
                    if (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13298" || ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13305")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13313" || ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13324")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Load errors show a generic resolved message rather than the DAO text.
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
                if (ValueConverter.Str(Hash["FormGUID"]) == "FRM-00463")
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144420605));
                    // Only these two codes delete. Any other code leaves the result members
                    // unchanged.
                    if (((ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13322")) || ((ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13312")))
                    {

                        // A true result blocks the delete with an Alert. When the delete proceeds,
                        // DeleteData overwrites the ExcMessage set by this check.
                        if (!ValueConverter.Bool((objDAO.CheckRecordExist(Hash, out ExcMessage))))
                        {
                            DataSource = objDAO.DeleteData(Hash, out ExcMessage);
                            // Only an exact empty string counts as success. The DAO text otherwise
                            // becomes Message.
                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146575083);
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = StringTable.ResolveString(146633746);
                            ResultType = Enums.Result.Alert;
                        }
                    }

                }
            }
        }
    }
}
