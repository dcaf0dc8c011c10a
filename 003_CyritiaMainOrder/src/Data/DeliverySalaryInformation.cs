/*
 * Wraps salary information for a Delivery, exposing RCU_Id, SPI_Id and SAP_Locked as properties.
 * They raise PropertyChanged on a real change and do not flag anything for saving.
 * DeliverySalaryInformationFactory creates instances from a parent and an optional model.
 */
using System;
using System.ComponentModel;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.Data
{
	[Main.Model.ClassAccess(AOB_AccessObject.Order)]
	public class DeliverySalaryInformation : ModelWrapperWithParent<Model.Order.DeliverySalaryInformation>, INotifyPropertyChanged
	{
		#region INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		public void OnPropertyChanged(string propertyName)
		{
			ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
		}

		#endregion

		#region properties

		public int RCU_Id
		{
			get { return _model.RCU_Id; }
			set
			{
				if (_model.RCU_Id != value)
				{
					_model.RCU_Id = value;
					OnPropertyChanged(nameof(RCU_Id));
				}
			}
		}

		public int SPI_Id
		{
			get { return _model.SPI_Id; }
			set
			{
				if (_model.SPI_Id != value)
				{
					_model.SPI_Id = value;
					OnPropertyChanged(nameof(SPI_Id));
				}
			}
		}

		public bool SAP_Locked
		{
			get { return _model.SAP_Locked; }
			set
			{
				if (_model.SAP_Locked != value)
				{
					_model.SAP_Locked = value;
					OnPropertyChanged(nameof(SAP_Locked));
				}
			}
		}

		#endregion

		public DeliverySalaryInformation()
			: base(null)
		{
			// Always throws; as its message says, this overload exists only for generic use.
			throw new Exception("Do not use, only to allow generic");
		}

		public DeliverySalaryInformation(Delivery parent, Model.Order.DeliverySalaryInformation model = null)
			: base(parent)
		{
			// Without a model an empty one is created, so the properties can be read straight
			// away.
			if (model != null)
				Load(model);
			else
				_model = new Model.Order.DeliverySalaryInformation();
		}

		internal override void Load(Model.Order.DeliverySalaryInformation model)
		{
			_model = model;
		}
	}

	public class DeliverySalaryInformationFactory : IDeliverySalaryInformationFactory
	{
		/// <summary>
		/// Keeps none of its arguments; instances are built from parent and model alone.
		/// </summary>
		public DeliverySalaryInformationFactory(ICache cache)
		{
		}

		public DeliverySalaryInformation Create(Delivery parent, Model.Order.DeliverySalaryInformation model = null)
			=> new DeliverySalaryInformation(parent, model);
	}
}
