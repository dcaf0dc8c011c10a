/*
 * Classifies how a suggestion matches through a single MathTypes value and derives everything
 * shown from it: a label built from terminology text and the zone strings, a sort rank, and a
 * background and foreground colour. Zone1 and Zone2 are read only by Name, so they must be set
 * before the label is read. The suggestion subclasses compare by SortValue, so the rank here
 * decides list order.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2.Suggestions;

public class SuggestionBase
{
    /// <summary>
    /// Kinds of match, numbered so that sender-side customer and street matches rank highest and
    /// receiver-side zone-direction matches lowest. None is 0, the value an unset field holds.
    /// </summary>
    public enum MathTypes
    {
        PickupAtSenderCustomer = 16,
        DeliverAtSenderCustomer = 15,
        PickupAtSenderStreet = 14,
        DeliverAtSenderStreet = 13,
        PickupInSenderZoneAndDeliverInReceiverZone = 12,
        PickupInSenderZoneAndDeliverInReceiverZoneDirection = 11,
        PickupInSenderZone = 10,
        DeliverInSenderZone = 9,
        PickupInSenderZoneDirectionAndDeliverInReceiverZone = 8,
        PickupInSenderZoneDirectionAndDeliverInReceiverZoneDirection = 7,
        PickupInSenderZoneDirection = 6,
        DeliverInSenderZoneDirection = 5,
        DeliverAtReceiverCustomer = 4,
        DeliverAtReceiverStreet = 3,
        DeliverInReceiverZone = 2,
        DeliverInReceiverZoneDirection = 1,
        None = 0
    }

    /// <summary>
    /// Left unset, this is None, which gives an empty Name, SortValue 0, a white background and
    /// black text.
    /// </summary>
    private MathTypes _match;
    /// <summary>
    /// Zone1 is appended to every label, while Zone2 is appended only to the four combined
    /// pickup-and-deliver labels.
    /// </summary>
    private string _zone1;
    private string _zone2;

    public string Zone1
    {
        get => _zone1;
        set => _zone1 = value;
    }
    public string Zone2
    {
        get => _zone2;
        set => _zone2 = value;
    }

    public MathTypes Match
    {
        get => _match;
        set => _match = value;
    }

    /// <summary>
    /// Each single case builds the terminology text for a DSW_TXT key, then a space, then _zone1. A
    /// null zone adds nothing after the space.
    /// </summary>
    public virtual string Name
    {
        get
        {
            switch (_match)
            {
                case MathTypes.PickupAtSenderCustomer: return TerminologyProvider.GetTerminology("DSW_TXT_PickupAtSenderCustomer") + " " + _zone1;
                case MathTypes.DeliverAtSenderCustomer: return TerminologyProvider.GetTerminology("DSW_TXT_DeliverAtSenderCustomer") + " " + _zone1;
                case MathTypes.DeliverAtReceiverCustomer: return TerminologyProvider.GetTerminology("DSW_TXT_DeliverAtReceiverCustomer") + " " + _zone1;
                case MathTypes.PickupAtSenderStreet: return TerminologyProvider.GetTerminology("DSW_TXT_PickupAtSenderStreet") + " " + _zone1;
                case MathTypes.DeliverAtSenderStreet: return TerminologyProvider.GetTerminology("DSW_TXT_DeliverAtSenderStreet") + " " + _zone1;
                case MathTypes.DeliverAtReceiverStreet: return TerminologyProvider.GetTerminology("DSW_TXT_DeliverAtReceiverStreet") + " " + _zone1;
                // Combined cases chain two texts: the pickup part with Zone1, then the delivery
                // part with Zone2, joined by spaces. The pickup texts are reused across the
                // direction and non-direction variants.
                case MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZone:
                    return TerminologyProvider.GetTerminology("DSW_TXT_PickupInSenderZoneDirection") + " " + _zone1 + " " + TerminologyProvider.GetTerminology("DSW_TXT_AndDeliverInReceiverZone") + " " + _zone2;
                case MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZoneDirection:
                    return TerminologyProvider.GetTerminology("DSW_TXT_PickupInSenderZoneDirection") + " " + _zone1 + " " + TerminologyProvider.GetTerminology("DSW_TXT_AndDeliverInReceiverZoneDirection") + " " + _zone2;
                case MathTypes.PickupInSenderZoneAndDeliverInReceiverZone:
                    return TerminologyProvider.GetTerminology("DSW_TXT_PickupInSenderZone") + " " + _zone1 + " " + TerminologyProvider.GetTerminology("DSW_TXT_AndDeliverInReceiverZone") + " " + _zone2;
                case MathTypes.PickupInSenderZoneAndDeliverInReceiverZoneDirection:
                    return TerminologyProvider.GetTerminology("DSW_TXT_PickupInSenderZone") + " " + _zone1 + " " + TerminologyProvider.GetTerminology("DSW_TXT_AndDeliverInReceiverZoneDirection") + " " + _zone2;
                case MathTypes.PickupInSenderZone: return TerminologyProvider.GetTerminology("DSW_TXT_PickupInSenderZone") + " " + _zone1;
                case MathTypes.PickupInSenderZoneDirection: return TerminologyProvider.GetTerminology("DSW_TXT_PickupInSenderZoneDirection") + " " + _zone1;
                case MathTypes.DeliverInSenderZone: return TerminologyProvider.GetTerminology("DSW_TXT_DeliverInSenderZone") + " " + _zone1;
                case MathTypes.DeliverInSenderZoneDirection: return TerminologyProvider.GetTerminology("DSW_TXT_DeliverInSenderZoneDirection") + " " + _zone1;
                case MathTypes.DeliverInReceiverZone: return TerminologyProvider.GetTerminology("DSW_TXT_DeliverInReceiverZone") + " " + _zone1;
                case MathTypes.DeliverInReceiverZoneDirection: return TerminologyProvider.GetTerminology("DSW_TXT_DeliverInReceiverZoneDirection") + " " + _zone1;
                // None, and any number outside the enum, gives an empty label.
                default: return "";
            }
        }
    }

    /// <summary>
    /// Rank used by CompareTo in both subclasses, where higher ranks sort first. Most cases return
    /// their own enum number.
    /// </summary>
    public int SortValue
    {
        get
        {
            switch (_match)
            {
                case MathTypes.PickupAtSenderCustomer: return 16;
                case MathTypes.DeliverAtSenderCustomer: return 15;
                case MathTypes.PickupAtSenderStreet: return 14;
                case MathTypes.DeliverAtSenderStreet: return 13;
                case MathTypes.PickupInSenderZoneAndDeliverInReceiverZone: return 12;
                case MathTypes.PickupInSenderZoneAndDeliverInReceiverZoneDirection: return 11;
                // PickupInSenderZone and DeliverInSenderZone both return 9, so they tie and are
                // then ordered only by a subclass's further rule, such as ResourceSuggestion's
                // shipment count.
                case MathTypes.PickupInSenderZone: return 9;
                case MathTypes.DeliverInSenderZone: return 9;
                case MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZone: return 8;
                case MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZoneDirection: return 7;
                // Likewise, both sender zone-direction cases return 5, so SortValue never yields
                // 10 or 6.
                case MathTypes.PickupInSenderZoneDirection: return 5;
                case MathTypes.DeliverInSenderZoneDirection: return 5;
                case MathTypes.DeliverAtReceiverCustomer: return 4;
                case MathTypes.DeliverAtReceiverStreet: return 3;
                case MathTypes.DeliverInReceiverZone: return 2;
                case MathTypes.DeliverInReceiverZoneDirection: return 1;
                // None and unknown values rank 0, below every match.
                default: return 0;
            }
        }
    }

    /// <summary>
    /// Groups matches into four colour bands that follow the rank tiers: sender customer or street,
    /// sender zone, sender zone direction, and receiver side.
    /// </summary>
    public Color BackColor
    {
        get
        {
            switch (_match)
            {
                // Ranks 13 to 16 get a green background.
                case MathTypes.PickupAtSenderCustomer:
                case MathTypes.DeliverAtSenderCustomer:
                case MathTypes.DeliverAtSenderStreet:
                case MathTypes.PickupAtSenderStreet: return Colors.Green;
                // Ranks 9 to 12 get a yellow background.
                case MathTypes.DeliverInSenderZone:
                case MathTypes.PickupInSenderZone:
                case MathTypes.PickupInSenderZoneAndDeliverInReceiverZone:
                case MathTypes.PickupInSenderZoneAndDeliverInReceiverZoneDirection: return Colors.Yellow;
                // Ranks 5 to 8 get a red background.
                case MathTypes.DeliverInSenderZoneDirection:
                case MathTypes.PickupInSenderZoneDirection:
                case MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZoneDirection:
                case MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZone: return Colors.Red;
                // Ranks 1 to 4 get a black background.
                case MathTypes.DeliverInReceiverZoneDirection:
                case MathTypes.DeliverAtReceiverStreet:
                case MathTypes.DeliverAtReceiverCustomer:
                case MathTypes.DeliverInReceiverZone: return Colors.Black;
                // None gets white, paired with black text in ForeColor.
                default: return Colors.White;
            }
        }
    }

    /// <summary>
    /// Chosen to contrast with BackColor for the same case: white text on green, red and black, and
    /// black text on yellow and on the white None background.
    /// </summary>
    public Color ForeColor
    {
        get
        {
            switch (_match)
            {
                case MathTypes.PickupAtSenderCustomer:
                case MathTypes.DeliverAtSenderCustomer:
                case MathTypes.DeliverAtSenderStreet:
                case MathTypes.PickupAtSenderStreet: return Colors.White;
                // The yellow band is the only match band with black text.
                case MathTypes.DeliverInSenderZone:
                case MathTypes.PickupInSenderZone:
                case MathTypes.PickupInSenderZoneAndDeliverInReceiverZone:
                case MathTypes.PickupInSenderZoneAndDeliverInReceiverZoneDirection: return Colors.Black;
                case MathTypes.DeliverInSenderZoneDirection:
                case MathTypes.PickupInSenderZoneDirection:
                case MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZoneDirection:
                case MathTypes.PickupInSenderZoneDirectionAndDeliverInReceiverZone: return Colors.White;
                case MathTypes.DeliverInReceiverZoneDirection:
                case MathTypes.DeliverAtReceiverStreet:
                case MathTypes.DeliverAtReceiverCustomer:
                case MathTypes.DeliverInReceiverZone: return Colors.White;
                default: return Colors.Black;
            }
        }
    }
}
