/*
 * Element kinds a pipe or duct part can be, plus insulation forms.
 */
namespace LanleTro.Model
{
    public enum ElemType
    {
        Pipe,
        DuctRound,
        DuctRectangular,
        PipeFitting,
        DuctFitting
    }

    [System.Serializable]
    public enum InsulationType { Tube, Sheet, All}
}
