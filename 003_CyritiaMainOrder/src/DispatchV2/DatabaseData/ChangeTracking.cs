/*
 * Wraps price item, proof-of-delivery and shipment assignment model objects in view models derived
 * from SyncChangesViewModel, plus one plain data holder. Each wrapped field is a property that
 * reads straight from the model object and, on a set that changes the value, writes it into that
 * same object, raises OnPropertyChanged and sets DataChanged. The UpdateData methods push an
 * incoming model through those setters field by field, so only fields that really differ raise
 * notifications and flag the view model as changed. A Revoked flag lives in two of the view models
 * themselves rather than in the model, so it never marks data as changed.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Utility;
using System;
 
namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
	/// <summary>
	/// View model over one PriceItem whose setters mutate the PriceItem instance given to the
	/// constructor, not a copy. Any other holder of that instance sees the edits at once.
	/// </summary>
	public class PriceItemViewModel: SyncChangesViewModel
	{
		/// <summary>
		/// Delivery view model that owns this item, fixed at construction because the field is
		/// readonly.
		/// </summary>
		private readonly DeliveryViewModel _parent;
		/// <summary>
		/// Backing model object; every model-backed property reads and writes through this
		/// reference.
		/// </summary>
		private readonly PriceItem _model;
		/// <summary>
		/// Held only in the view model, so it is not part of the PriceItem and UpdateData does not
		/// touch it.
		/// </summary>
		private bool _revoked;
 
		/// <summary>
		/// Stores both references as given; nothing here checks for null, so a null model fails on
		/// the first property access.
		/// </summary>
		public PriceItemViewModel(DeliveryViewModel parent, PriceItem model)
		{
			_parent = parent;
			_model = model;
		}
 
		/// <summary>
		/// Every model-backed setter below follows this pattern: assigning an equal value is a
		/// no-op, while a different value updates the model, raises the change notification and
		/// then sets DataChanged, so listeners see the new value before the flag is raised.
		/// </summary>
		public int OFF_Id
		{
			get { return _model.OFF_Id; }
			set
			{
				if (_model.OFF_Id != value)
				{
					_model.OFF_Id = value;
					OnPropertyChanged(nameof(OFF_Id));
					DataChanged = true;
				}
			}
		}
 
		/// <summary>
		/// Ids such as this are plain ints, so 0 is an ordinary value here and setting 0 over 0
		/// does nothing.
		/// </summary>
		public int PIT_Id
		{
			get { return _model.PIT_Id; }
			set
			{
				if (_model.PIT_Id != value)
				{
					_model.PIT_Id = value;
					OnPropertyChanged(nameof(PIT_Id));
					DataChanged = true;
				}
			}
		}
 
		public int PIT_PCC_Id
		{
			get { return _model.PIT_PCC_Id; }
			set
			{
				if (_model.PIT_PCC_Id != value)
				{
					_model.PIT_PCC_Id = value;
					OnPropertyChanged(nameof(PIT_PCC_Id));
					DataChanged = true;
				}
			}
		}
 
		public int PIT_MAS_Id
		{
			get { return _model.PIT_MAS_Id; }
			set
			{
				if (_model.PIT_MAS_Id != value)
				{
					_model.PIT_MAS_Id = value;
					OnPropertyChanged(nameof(PIT_MAS_Id));
					DataChanged = true;
				}
			}
		}
 
		public int PIT_DEL_Id
		{
			get { return _model.PIT_DEL_Id; }
			set
			{
				if (_model.PIT_DEL_Id != value)
				{
					_model.PIT_DEL_Id = value;
					OnPropertyChanged(nameof(PIT_DEL_Id));
					DataChanged = true;
				}
			}
		}
		         
		/// <summary>
		/// String properties compare with != on string, which is ordinal value equality, so "A"
		/// over "A" does nothing, while null and "" count as different and setting one over the
		/// other flags a change.
		/// </summary>
		public string PIT_Descr
		{
			get { return _model.PIT_Descr; }
			set
			{
				if (_model.PIT_Descr != value)
				{
					_model.PIT_Descr = value;
					OnPropertyChanged(nameof(PIT_Descr));
					DataChanged = true;
				}
			}
		}
 
		public string PIT_ExtraId1
		{
			get { return _model.PIT_ExtraId1; }
			set
			{
				if (_model.PIT_ExtraId1 != value)
				{
					_model.PIT_ExtraId1 = value;
					OnPropertyChanged(nameof(PIT_ExtraId1));
					DataChanged = true;
				}
			}
		}
 
		public string PIT_ExtraId2
		{
			get { return _model.PIT_ExtraId2; }
			set
			{
				if (_model.PIT_ExtraId2 != value)
				{
					_model.PIT_ExtraId2 = value;
					OnPropertyChanged(nameof(PIT_ExtraId2));
					DataChanged = true;
				}
			}
		}
 
		public string PIT_ExtraId3
		{
			get { return _model.PIT_ExtraId3; }
			set
			{
				if (_model.PIT_ExtraId3 != value)
				{
					_model.PIT_ExtraId3 = value;
					OnPropertyChanged(nameof(PIT_ExtraId3));
					DataChanged = true;
				}
			}
		}
 
		public string PIT_ExtraId4
		{
			get { return _model.PIT_ExtraId4; }
			set
			{
				if (_model.PIT_ExtraId4 != value)
				{
					_model.PIT_ExtraId4 = value;
					OnPropertyChanged(nameof(PIT_ExtraId4));
					DataChanged = true;
				}
			}
		}
 
		public string PIT_ExtraId5
		{
			get { return _model.PIT_ExtraId5; }
			set
			{
				if (_model.PIT_ExtraId5 != value)
				{
					_model.PIT_ExtraId5 = value;
					OnPropertyChanged(nameof(PIT_ExtraId5));
					DataChanged = true;
				}
			}
		}
 
		public string PIT_ExtraId6
		{
			get { return _model.PIT_ExtraId6; }
			set
			{
				if (_model.PIT_ExtraId6 != value)
				{
					_model.PIT_ExtraId6 = value;
					OnPropertyChanged(nameof(PIT_ExtraId6));
					DataChanged = true;
				}
			}
		}
 
		public string PIT_ExtraId7
		{
			get { return _model.PIT_ExtraId7; }
			set
			{
				if (_model.PIT_ExtraId7 != value)
				{
					_model.PIT_ExtraId7 = value;
					OnPropertyChanged(nameof(PIT_ExtraId7));
					DataChanged = true;
				}
			}
		}
 
		public string PIT_ExtraId8
		{
			get { return _model.PIT_ExtraId8; }
			set
			{
				if (_model.PIT_ExtraId8 != value)
				{
					_model.PIT_ExtraId8 = value;
					OnPropertyChanged(nameof(PIT_ExtraId8));
					DataChanged = true;
				}
			}
		}
 
		/// <summary>
		/// Nullable decimals compare by value: null to 0 counts as a change, and 5 to 5.0 does not,
		/// because decimal equality ignores scale, so the stored 5 keeps its original
		/// representation.
		/// </summary>
		public decimal? PIT_Quantity
		{
			get { return _model.PIT_Quantity; }
			set
			{
				if (_model.PIT_Quantity != value)
				{
					_model.PIT_Quantity = value;
					OnPropertyChanged(nameof(PIT_Quantity));
					DataChanged = true;
				}
			}
		}
 
		public decimal? PIT_Unit1Quantity
		{
			get { return _model.PIT_Unit1Quantity; }
			set
			{
				if (_model.PIT_Unit1Quantity != value)
				{
					_model.PIT_Unit1Quantity = value;
					OnPropertyChanged(nameof(PIT_Unit1Quantity));
					DataChanged = true;
				}
			}
		}
 
		public decimal? PIT_Unit2Quantity
		{
			get { return _model.PIT_Unit2Quantity; }
			set
			{
				if (_model.PIT_Unit2Quantity != value)
				{
					_model.PIT_Unit2Quantity = value;
					OnPropertyChanged(nameof(PIT_Unit2Quantity));
					DataChanged = true;
				}
			}
		}
 
		public int PIT_PCU_Id_Unit1
		{
			get { return _model.PIT_PCU_Id_Unit1; }
			set
			{
				if (_model.PIT_PCU_Id_Unit1 != value)
				{
					_model.PIT_PCU_Id_Unit1 = value;
					OnPropertyChanged(nameof(PIT_PCU_Id_Unit1));
					DataChanged = true;
				}
			}
		}
 
		public int PIT_PCU_Id_Unit2
		{
			get { return _model.PIT_PCU_Id_Unit2; }
			set
			{
				if (_model.PIT_PCU_Id_Unit2 != value)
				{
					_model.PIT_PCU_Id_Unit2 = value;
					OnPropertyChanged(nameof(PIT_PCU_Id_Unit2));
					DataChanged = true;
				}
			}
		}
 
		/// <summary>
		/// Price, discount and kickback values are stored exactly as assigned; nothing in this
		/// class derives one from another or checks their range.
		/// </summary>
		public decimal? PIT_UnitPrice
		{
			get { return _model.PIT_UnitPrice; }
			set
			{
				if (_model.PIT_UnitPrice != value)
				{
					_model.PIT_UnitPrice = value;
					OnPropertyChanged(nameof(PIT_UnitPrice));
					DataChanged = true;
				}
			}
		}
 
		public decimal? PIT_UnitPriceResource
		{
			get { return _model.PIT_UnitPriceResource; }
			set
			{
				if (_model.PIT_UnitPriceResource != value)
				{
					_model.PIT_UnitPriceResource = value;
					OnPropertyChanged(nameof(PIT_UnitPriceResource));
					DataChanged = true;
				}
			}
		}
 
		public decimal? PIT_FixedPrice
		{
			get { return _model.PIT_FixedPrice; }
			set
			{
				if (_model.PIT_FixedPrice != value)
				{
					_model.PIT_FixedPrice = value;
					OnPropertyChanged(nameof(PIT_FixedPrice));
					DataChanged = true;
				}
			}
		}
 
		public decimal? PIT_FixedPriceResource
		{
			get { return _model.PIT_FixedPriceResource; }
			set
			{
				if (_model.PIT_FixedPriceResource != value)
				{
					_model.PIT_FixedPriceResource = value;
					OnPropertyChanged(nameof(PIT_FixedPriceResource));
					DataChanged = true;
				}
			}
		}
 
		public decimal? PIT_DiscountFactor
		{
			get { return _model.PIT_DiscountFactor; }
			set
			{
				if (_model.PIT_DiscountFactor != value)
				{
					_model.PIT_DiscountFactor = value;
					OnPropertyChanged(nameof(PIT_DiscountFactor));
					DataChanged = true;
				}
			}
		}
 
		public decimal? PIT_DiscountAmount
		{
			get { return _model.PIT_DiscountAmount; }
			set
			{
				if (_model.PIT_DiscountAmount != value)
				{
					_model.PIT_DiscountAmount = value;
					OnPropertyChanged(nameof(PIT_DiscountAmount));
					DataChanged = true;
				}
			}
		}
 
		public decimal? PIT_KickBackFactor
		{
			get { return _model.PIT_KickBackFactor; }
			set
			{
				if (_model.PIT_KickBackFactor != value)
				{
					_model.PIT_KickBackFactor = value;
					OnPropertyChanged(nameof(PIT_KickBackFactor));
					DataChanged = true;
				}
			}
		}
 
		public decimal? PIT_KickBackAmount
		{
			get { return _model.PIT_KickBackAmount; }
			set
			{
				if (_model.PIT_KickBackAmount != value)
				{
					_model.PIT_KickBackAmount = value;
					OnPropertyChanged(nameof(PIT_KickBackAmount));
					DataChanged = true;
				}
			}
		}
		/// <summary>
		/// Settable and change-tracked like the PIT fields, but UpdateData does not copy PCC_Code
		/// or PCC_Name, so their current values survive a refresh.
		/// </summary>
		public string PCC_Code
		{
			get => _model.PCC_Code;
			set
			{
				if (_model.PCC_Code != value)
				{
					_model.PCC_Code = value;
					OnPropertyChanged(nameof(PCC_Code));
					DataChanged = true;
				}
			}
		}
		public string PCC_Name
		{
			get => _model.PCC_Name;
			set
			{
				if (_model.PCC_Name != value)
				{
					_model.PCC_Name = value;
					OnPropertyChanged(nameof(PCC_Name));
					DataChanged = true;
				}
			}
		}
		/// <summary>
		/// Read-only pass-throughs with no setter and no notification; they change only if the
		/// underlying PriceItem is changed elsewhere.
		/// </summary>
		public bool PCC_AvailableInMobileDevice => _model.PCC_AvailableInMobileDevice;
        public bool PCC_TollFee => _model.PCC_TollFee;
        /// <summary>
        /// Raises a notification but, unlike the model-backed setters, leaves DataChanged alone, so
        /// revoking an item does not by itself mark it as changed.
        /// </summary>
        public bool Revoked
		{
			get => _revoked;
			set
			{
				if (_revoked != value)
				{
					_revoked = value;
					OnPropertyChanged(nameof(Revoked));
				}
			}
		}
 
		/// <summary>
		/// Copies every PIT field plus OFF_Id from the incoming model through the setters, in the
		/// order written. For example, if only PIT_Quantity differs (5 here, 7 incoming), exactly
		/// one notification fires and DataChanged becomes true. Nothing here sets DataChanged back
		/// to false, and the incoming object is only read and never kept.
		/// </summary>
		public void UpdateData(PriceItem model)
		{
			OFF_Id = model.OFF_Id;
			PIT_Id = model.PIT_Id;
			PIT_DEL_Id = model.PIT_DEL_Id;
			PIT_PCC_Id = model.PIT_PCC_Id;
			PIT_MAS_Id = model.PIT_MAS_Id;
			PIT_Descr = model.PIT_Descr;
			PIT_ExtraId1 = model.PIT_ExtraId1;
			PIT_ExtraId2 = model.PIT_ExtraId2;
			PIT_ExtraId3 = model.PIT_ExtraId3;
			PIT_ExtraId4 = model.PIT_ExtraId4;
			PIT_ExtraId5 = model.PIT_ExtraId5;
			PIT_ExtraId6 = model.PIT_ExtraId6;
			PIT_ExtraId7 = model.PIT_ExtraId7;
			PIT_ExtraId8 = model.PIT_ExtraId8;
			PIT_Quantity = model.PIT_Quantity;
			PIT_Unit1Quantity = model.PIT_Unit1Quantity;
			PIT_Unit2Quantity = model.PIT_Unit2Quantity;
			PIT_PCU_Id_Unit1 = model.PIT_PCU_Id_Unit1;
			PIT_PCU_Id_Unit2 = model.PIT_PCU_Id_Unit2;
			PIT_UnitPrice = model.PIT_UnitPrice;
			PIT_UnitPriceResource = model.PIT_UnitPriceResource;
			PIT_FixedPrice = model.PIT_FixedPrice;
			PIT_FixedPriceResource = model.PIT_FixedPriceResource;
			PIT_DiscountFactor = model.PIT_DiscountFactor;
			PIT_DiscountAmount = model.PIT_DiscountAmount;
			PIT_KickBackFactor = model.PIT_KickBackFactor;
			PIT_KickBackAmount = model.PIT_KickBackAmount;
		}
	}
 
	/// <summary>
	/// Same write-through pattern as the price item view model, applied to a ProofOfDelivery
	/// instance.
	/// </summary>
	public class ProofOfDeliveryViewModel: SyncChangesViewModel
	{
		private readonly DeliveryViewModel _parent;
		private readonly ProofOfDelivery _model;
		private bool _revoked;
 
		public ProofOfDeliveryViewModel(DeliveryViewModel parent, ProofOfDelivery model)
		{
			_parent = parent;
			_model = model;
		}
 
		public int OFF_Id
		{
			get { return _model.OFF_Id; }
			set
			{
				if (_model.OFF_Id != value)
				{
					_model.OFF_Id = value;
					OnPropertyChanged(nameof(OFF_Id));
					DataChanged = true;
				}
			}
		}
 
		public int POD_Id
		{
			get { return _model.POD_Id; }
			set
			{
				if (_model.POD_Id != value)
				{
					_model.POD_Id = value;
					OnPropertyChanged(nameof(POD_Id));
					DataChanged = true;
				}
			}
		}
 
		/// <summary>
		/// POD_POT_Id and POD_POT_Id_Sub are independent ints; no rule here ties one to the other.
		/// </summary>
		public int POD_POT_Id 
		{
			get { return _model.POD_POT_Id; } 
			set
			{
				if (_model.POD_POT_Id != value)
				{
					_model.POD_POT_Id = value;
					OnPropertyChanged(nameof(POD_POT_Id));
					DataChanged = true;
				}
			}
		}

		public int POD_POT_Id_Sub
		{
			get { return _model.POD_POT_Id_Sub; }
			set
			{
				if (_model.POD_POT_Id_Sub != value)
				{
					_model.POD_POT_Id_Sub = value;
					OnPropertyChanged(nameof(POD_POT_Id_Sub));
					DataChanged = true;
				}
			}
		}
 
		public int POD_DEL_Id
		{
			get { return _model.POD_DEL_Id; }
			set
			{
				if (_model.POD_DEL_Id != value)
				{
					_model.POD_DEL_Id = value;
					OnPropertyChanged(nameof(POD_DEL_Id));
					DataChanged = true;
				}
			}
		}
 
		public int POD_SHI_Id
		{
			get { return _model.POD_SHI_Id; }
			set
			{
				if (_model.POD_SHI_Id != value)
				{
					_model.POD_SHI_Id = value;
					OnPropertyChanged(nameof(POD_SHI_Id));
					DataChanged = true;
				}
			}
		}
 
		/// <summary>
		/// DateTime != compares Ticks only and ignores Kind, so a UTC and a local value with the
		/// same ticks count as equal, and the stored Kind is kept.
		/// </summary>
		public DateTime POD_DateTime
		{
			get { return _model.POD_DateTime; }
			set
			{
				if (_model.POD_DateTime != value)
				{
					_model.POD_DateTime = value;
					OnPropertyChanged(nameof(POD_DateTime));
					DataChanged = true;
				}
			}
		}
 
		/// <summary>
		/// A null package count and 0 are different values here, so switching between them flags a
		/// change.
		/// </summary>
		public int? POD_PackageCount
		{
			get { return _model.POD_PackageCount; }
			set
			{
				if (_model.POD_PackageCount != value)
				{
					_model.POD_PackageCount = value;
					OnPropertyChanged(nameof(POD_PackageCount));
					DataChanged = true;
				}
			}
		}
		public string POD_Name
		{
			get => _model.POD_Name;
			set
			{
				if (_model.POD_Name != value)
				{
					_model.POD_Name = value;
					OnPropertyChanged(nameof(POD_Name));
					DataChanged = true;
				}
			}
		}
		public string POD_Descr
		{
			get => _model.POD_Descr;
			set
			{
				if (_model.POD_Descr != value)
				{
					_model.POD_Descr = value;
					OnPropertyChanged(nameof(POD_Descr));
					DataChanged = true;
				}
			}
		}
		public string POD_Comment
		{
			get => _model.POD_Comment;
			set
			{
				if (_model.POD_Comment != value)
				{
					_model.POD_Comment = value;
					OnPropertyChanged(nameof(POD_Comment));
					DataChanged = true;
				}
			}
		}
		/// <summary>
		/// Stored and compared as an ordinary string; the setter neither parses nor validates it.
		/// </summary>
		public string POD_Signature
		{
			get => _model.POD_Signature;
			set
			{
				if (_model.POD_Signature != value)
				{
					_model.POD_Signature = value;
					OnPropertyChanged(nameof(POD_Signature));
					DataChanged = true;
				}
			}
		}
		/// <summary>
		/// View-model-only flag with the same behaviour as PriceItemViewModel.Revoked: it notifies
		/// but never sets DataChanged, and UpdateData does not reset it.
		/// </summary>
		public bool Revoked
		{
			get => _revoked;
			set
			{
				if (_revoked != value)
				{
					_revoked = value;
					OnPropertyChanged(nameof(Revoked));
				}
			}
		}

		/// <summary>
		/// Refreshes all twelve model-backed fields through their setters, so unchanged fields
		/// raise nothing and any difference sets DataChanged.
		/// </summary>
		public void UpdateData(ProofOfDelivery model)
		{
			OFF_Id = model.OFF_Id;
			POD_Id = model.POD_Id;
			POD_POT_Id = model.POD_POT_Id;
			POD_POT_Id_Sub = model.POD_POT_Id_Sub;
			POD_DEL_Id = model.POD_DEL_Id;
			POD_SHI_Id = model.POD_SHI_Id;
			POD_DateTime = model.POD_DateTime;
			POD_PackageCount = model.POD_PackageCount;
			POD_Name = model.POD_Name;
			POD_Descr = model.POD_Descr;
			POD_Comment = model.POD_Comment;
			POD_Signature = model.POD_Signature;
		}
	}
 
	/// <summary>
	/// Plain property bag with auto-properties: no change notification and no DataChanged tracking,
	/// so setting a value here notifies nobody.
	/// </summary>
	public class ResourceInformation
	{
		public int OFF_Id { get; set; }
		public int SHI_Id { get; set; }
		public int SHI_OFF_Id_Resource { get; set; }
		public int SHI_VHC_Id { get; set; }
		public int SHI_EMP_Id { get; set; }
		public int SHI_SCO_Id { get; set; }
		public int SHI_WSE_Id { get; set; }
		public int SHI_VHC_Id_Trailer { get; set; }
		public int SHI_ROU_OFF_Id { get; set; }
		public int SHI_ROU_Id { get; set; }
		public int CON_Id { get; set; }
	}
 
	/// <summary>
	/// Unlike the other two view models, this one takes no parent, and its revocation state is a
	/// model field that is tracked like any other.
	/// </summary>
	public class ShipmentAssignmentViewModel : SyncChangesViewModel
	{
		private readonly ShipmentAssignment _model;
 
		public ShipmentAssignmentViewModel(ShipmentAssignment model)
		{
			_model = model;
		}
 
		public int OFF_Id
		{
			get { return _model.OFF_Id; }
			set
			{
				if (_model.OFF_Id != value)
				{
					_model.OFF_Id = value;
					OnPropertyChanged(nameof(OFF_Id));
					DataChanged = true;
				}
			}
		}
 
		public int SAS_Id
		{
			get { return _model.SAS_Id; }
			set
			{
				if (_model.SAS_Id != value)
				{
					_model.SAS_Id = value;
					OnPropertyChanged(nameof(SAS_Id));
					DataChanged = true;
				}
			}
		}
 
		public int SAS_SHI_Id
		{
			get { return _model.SAS_SHI_Id; }
			set
			{
				if (_model.SAS_SHI_Id != value)
				{
					_model.SAS_SHI_Id = value;
					OnPropertyChanged(nameof(SAS_SHI_Id));
					DataChanged = true;
				}
			}
		}
 
		public int SAS_OFF_Id_Resource
		{
			get { return _model.SAS_OFF_Id_Resource; }
			set
			{
				if (_model.SAS_OFF_Id_Resource != value)
				{
					_model.SAS_OFF_Id_Resource = value;
					OnPropertyChanged(nameof(SAS_OFF_Id_Resource));
					DataChanged = true;
				}
			}
		}
 
		public int SAS_VHC_Id
		{
			get { return _model.SAS_VHC_Id; }
			set
			{
				if (_model.SAS_VHC_Id != value)
				{
					_model.SAS_VHC_Id = value;
					OnPropertyChanged(nameof(SAS_VHC_Id));
					DataChanged = true;
				}
			}
		}
 
		public int SAS_EMP_Id
		{
			get { return _model.SAS_EMP_Id; }
			set
			{
				if (_model.SAS_EMP_Id != value)
				{
					_model.SAS_EMP_Id = value;
					OnPropertyChanged(nameof(SAS_EMP_Id));
					DataChanged = true;
				}
			}
		}
 
		public int SAS_ShortId
		{
			get { return _model.SAS_ShortId; }
			set
			{
				if (_model.SAS_ShortId != value)
				{
					_model.SAS_ShortId = value;
					OnPropertyChanged(nameof(SAS_ShortId));
					DataChanged = true;
				}
			}
		}
 
		/// <summary>
		/// The three boolean status fields are independent setters; nothing here enforces an order
		/// such as confirming before revoking.
		/// </summary>
		public bool SAS_Confirmed
		{
			get { return _model.SAS_Confirmed; }
			set
			{
				if (_model.SAS_Confirmed != value)
				{
					_model.SAS_Confirmed = value;
					OnPropertyChanged(nameof(SAS_Confirmed));
					DataChanged = true;
				}
			}
		}
 
		/// <summary>
		/// Unlike the Revoked flags above, this value lives in the model and sets DataChanged when
		/// it changes.
		/// </summary>
		public bool SAS_Revoked
		{
			get { return _model.SAS_Revoked; }
			set
			{
				if (_model.SAS_Revoked != value)
				{
					_model.SAS_Revoked = value;
					OnPropertyChanged(nameof(SAS_Revoked));
					DataChanged = true;
				}
			}
		}
 
		public bool SAS_RevokedConfirmed
		{
			get { return _model.SAS_RevokedConfirmed; }
			set
			{
				if (_model.SAS_RevokedConfirmed != value)
				{
					_model.SAS_RevokedConfirmed = value;
					OnPropertyChanged(nameof(SAS_RevokedConfirmed));
					DataChanged = true;
				}
			}
		}
 
		/// <summary>
		/// Same Ticks-only DateTime comparison as POD_DateTime, so a Kind-only difference is
		/// neither copied nor flagged.
		/// </summary>
		public DateTime SAS_Created
		{
			get { return _model.SAS_Created; }
			set
			{
				if (_model.SAS_Created != value)
				{
					_model.SAS_Created = value;
					OnPropertyChanged(nameof(SAS_Created));
					DataChanged = true;
				}
			}
		}
 
		public DateTime SAS_Changed
		{
			get { return _model.SAS_Changed; }
			set
			{
				if (_model.SAS_Changed != value)
				{
					_model.SAS_Changed = value;
					OnPropertyChanged(nameof(SAS_Changed));
					DataChanged = true;
				}
			}
		}

		/// <summary>
		/// Copies all twelve model-backed fields through their setters; NoReroutingNeeded is not
		/// part of the model and is left as it is.
		/// </summary>
		public void UpdateData(ShipmentAssignment model)
		{
			OFF_Id = model.OFF_Id;
			SAS_Id = model.SAS_Id;
			SAS_SHI_Id = model.SAS_SHI_Id;
			SAS_OFF_Id_Resource = model.SAS_OFF_Id_Resource;
			SAS_VHC_Id = model.SAS_VHC_Id;
			SAS_EMP_Id = model.SAS_EMP_Id;
			SAS_ShortId = model.SAS_ShortId;
			SAS_Confirmed = model.SAS_Confirmed;
			SAS_Revoked = model.SAS_Revoked;
			SAS_RevokedConfirmed = model.SAS_RevokedConfirmed;
			SAS_Created = model.SAS_Created;
			SAS_Changed = model.SAS_Changed;
		}

        /// <summary>
        /// Auto-property held only in the view model: it raises no notification, does not set
        /// DataChanged, and keeps its default of false until set.
        /// </summary>
        public bool NoReroutingNeeded { get; set; }
    }
}
