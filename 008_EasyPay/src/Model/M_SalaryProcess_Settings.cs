/*
 * Handles salary-process settings requests. CRUDOperations runs a DAO update for the reset and
 * clear modes, or starts salary processing or disbursement. Load returns salary settings, the
 * current process date or print-letter data through DataSource. Both methods turn text left in
 * ExcMessage into an Alert, an Error or a Success result.
 */
namespace EasyPay.Model
{
	#region USING DIRECTIVES
	using System;
	using System.Collections.Specialized;
	using System.Web.UI;
	using EasyPay.Utils;
	using EasyPay.Model.DAO;
	using EasyPay.Core;
	#endregion
	///<summary>
	/// M_SalaryProcess_Settings Class -- ModelClass
	///</summary>
	public class M_SalaryProcess_Settings : ModelBase, IModel
	{
		#region Methods
		public M_SalaryProcess_Settings()
		{
		}
		
		void IModel.Save(object model)
		{
			CRUDOperations(model, Enums.CRUDMode.OverWrite);
		}
		
		void IModel.Create(object model)
		{
			CRUDOperations(model, Enums.CRUDMode.Save);
		}
		
		void IModel.Update(object model)
		{
			CRUDOperations( model, Enums.CRUDMode.Update);
		}

        private object validateOrganisationChange(object model, bool validate)
        {
            return model;
        }
		
		private void CRUDOperations(object model, Enums.CRUDMode crudMode)
		{
			// Non-HybridDictionary models and other module types leave every result field
			// unchanged.
			if (model is HybridDictionary)
			{
				Hash = (HybridDictionary)model;
				if (ValueConverter.Str(Hash[ModelConstants.MODULETYPE]) == ModelConstants.SALARYPROCESS)
				{
					if (ValueConverter.Str(Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.PAYROLL_RESET_SALARY_SETTINGS)
					{
						// The reset-settings, reset-components and clear-details modes all send
						// the same hash to the same DAO's UpdateData and differ only in
						// DATABASE_MODE.
						IDao theDAO = (IDao)ObjectFactory.CreateObject(ModelConstants.PAYROLL_SALARYPROCESS_SETTINGS_DAO);
						theDAO.UpdateData(Hash, out ExcMessage);
					}
					else if (ValueConverter.Str(Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.PAYROLL_RESET_SALARY_COMPONENTS)
					{
						IDao theDAO = (IDao)ObjectFactory.CreateObject(ModelConstants.PAYROLL_SALARYPROCESS_SETTINGS_DAO);
						theDAO.UpdateData(Hash, out ExcMessage);
					}
					else if (ValueConverter.Str(Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.PROCESS_SALARY)
					{
                        // The OnlyDisburse flag picks disbursement over full processing, and both
                        // calls get the simulation-calculation constant. This branch does not
                        // write ExcMessage, so the checks below see its earlier value.
                        if (SalaryData.OnlyDisburse)
                            DisburseSalary.StartDisbursement(ModelConstants.SIMULATION_CALCULATION);
                        else
                            ProcessSalary.BeginProcess(ModelConstants.SIMULATION_CALCULATION);
					}
					else if (ValueConverter.Str(Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.PAYROLL_CLEAR_SALARY_DETAILS)
					{
						IDao theDAO = (IDao)ObjectFactory.CreateObject(ModelConstants.PAYROLL_SALARYPROCESS_SETTINGS_DAO);
						theDAO.UpdateData(Hash, out ExcMessage);
					}

					// A CANDIDATE_MAPPED message gives an Alert and is checked before the generic
					// error test, so it never becomes a system error.
					if (ExcMessage.Contains(ModelConstants.CANDIDATE_MAPPED))
					{
						this.ResultType = Enums.Result.Alert;
						return;
					}

					if (!ValueConverter.IsEmpty(ExcMessage))
					{
						this.Message = Resources.Resource.SystemError;
						this.ResultType = Enums.Result.Error;
						return;
					}

					this.ResultType = Enums.Result.Success;
				}
			}
		}
		
		void IModel.Load(object model)
		{
			if (model is HybridDictionary)
			{
				Hash = (HybridDictionary)model;
				if (ValueConverter.Str(Hash[ModelConstants.MODULETYPE]) == ModelConstants.SALARYPROCESS)
				{
					IDao theDAO = (IDao)ObjectFactory.CreateObject(ModelConstants.PAYROLL_SALARYPROCESS_SETTINGS_DAO);
					
					// A mode that matches none of these branches sets no DataSource and no
					// Success.
					if (ValueConverter.Str(Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.SELECT_SALARY_SETTINGS)
					{
						this.DataSource = theDAO.SelectData(Hash, out ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.GET_CURRENTPROCESS_DATE)
					{
						// For this mode DataSource holds a string instead of a table.
						this.DataSource = theDAO.GetStringData(Hash, out ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(Hash[ModelConstants.DATABASE_MODE]) == ModelConstants.PRINT_LETTER)
					{
						this.DataSource = theDAO.SelectData(Hash, out ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
					
					// Any DAO error text in any Load mode replaces Success with Error and the
					// generic system message.
					if (!ValueConverter.IsEmpty(ExcMessage))
					{
						this.Message = Resources.Resource.SystemError;
						this.ResultType = Enums.Result.Error;
					}
				}
			}
		}

        void IModel.Delete(object model)
        {
            if (model is HybridDictionary)
            {
                Hash = (HybridDictionary)model;
                if (ValueConverter.Str(Hash[ModelConstants.MODULETYPE]) == ModelConstants.SALARYPROCESS)
                {
                    ValueConverter.Bool(Hash[ModelConstants.IS_DELETE]);
                }
            }
        }

		#endregion
	}
}
