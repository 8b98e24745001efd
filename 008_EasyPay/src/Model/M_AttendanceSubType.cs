/*
 * Inserts, updates, loads and deletes attendance sub-types through one DAO, built from the same
 * string-table entry in every method. save inserts for "FRM-12832" and updates for "FRM-12762",
 * whichever CRUD mode led there. Load runs the same select for three codes, and Delete removes
 * records for "FRM-13273". Each method reports through the inherited DataSource, Message and
 * ResultType, with a non-empty ExcMessage turning the result into an error.
 */
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_AttendanceSubType : ModelBase, IModel
    {
        public M_AttendanceSubType()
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
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146633974));
                    // The code alone decides between insert and update, so Create and Update are
                    // interchangeable here.
                    if (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-12832")
                    {
                        DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        Message = "Attendance Setting updated successfully";
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-12762")
                    {
                        DataSource = objDAO.UpdateData(Hash, out ExcMessage);
                        Message = "Attendance Setting updated successfully";
                        ResultType = Enums.Result.Success;
                    }
                    // Runs after either branch. A DAO error replaces the Success just set and
                    // exposes the DAO text as Message.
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
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146633974));
                    // The three branches make the same SelectData call with the full Hash and
                    // differ only in which code matched.
                    if ((ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13048"))
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13001"))
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["ReferenceGUID"]) == "NRF-06243"))
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // On a select error, Message gets a generic resolved text, not the DAO
                    // message.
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
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146633974));
                    if ((ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13273"))
                    {
                        // DeleteData's return value becomes DataSource.
                        DataSource = objDAO.DeleteData(Hash, out ExcMessage);
                    }
                    // Only an exact empty ExcMessage counts as success.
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
            }
        }
    }
}
