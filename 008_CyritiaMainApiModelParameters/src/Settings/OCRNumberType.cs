/*
 * OCR number-type calls take these classes, keyed by OFF_Id and OCR_Id, covering get-new, search,
 * active, single, save, delete and two reorder calls.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class OCRNumberTypeGetNewParameter
{
    public int OFF_Id { get; set; }
}

public class OCRNumberTypeSearchParameter
{
    public int OFF_Id { get; set; }
    public bool activeOnly { get; set; }
}

public class OCRNumberTypeSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int OCR_Id { get; set; }
    /// <summary>
    /// The flag is isActive rather than an OCR_ prefixed name, and is false unless set.
    /// </summary>
    public bool isActive { get; set; }
}

public class OCRNumberTypeGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int OCR_Id { get; set; }
}

public class OCRNumberTypeSaveParameter
{
    /// <summary>
    /// Has no OFF_Id, so the model is the only input.
    /// </summary>
    public OCRNumberType mod { get; set; }
}

public class OCRNumberTypeCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int OCR_Id { get; set; }
}

public class OCRNumberTypeDeleteParameter
{
    public int OFF_Id { get; set; }
    public int OCR_Id { get; set; }
}

public class OCRNumberTypeChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int OCR_Id { get; set; }
    /// <summary>
    /// Up reads false unless assigned.
    /// </summary>
    public bool Up { get; set; }
}

public class OCRNumberTypeChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// No OCR_Id here, only OFF_Id and falling.
    /// </summary>
    public bool falling { get; set; }
}
