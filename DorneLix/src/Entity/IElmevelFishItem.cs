using EffectOnSalaryTypes = DorneLix.Entity.DorneLixDetail.EffectOnSalaryTypes;
using PositionOnSalaryTypes = DorneLix.Entity.DorneLixDetail.PositionTypes;

namespace DorneLix.Entity
{
    /// <summary>
    /// One line of a payslip, before it is stored as a DorneLixDetail.
    /// </summary>
    public interface IElmevelFishItem
    {
        string Name { get; }
        decimal Value { get; }
        EffectOnSalaryTypes EffectOnSalary { get; }
        PositionOnSalaryTypes Position { get; }
        bool IsExists { get; set; }
    }
}
