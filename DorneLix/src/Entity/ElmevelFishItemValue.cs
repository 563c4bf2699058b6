/*
 * Carries a pay-slip item whose amount is already known, together with its name, effect on salary
 * and position, in the same IElmevelFishItem shape that the calculated items use.
 */
using EffectOnSalaryTypes = DorneLix.Entity.DorneLixDetail.EffectOnSalaryTypes;
using PositionOnSalaryTypes = DorneLix.Entity.DorneLixDetail.PositionTypes;

namespace DorneLix.Entity
{
    public class ElmevelFishItemValue : IElmevelFishItem
    {
        public string Name { get; private set; }

        public decimal Value { get; private set; }

        public EffectOnSalaryTypes EffectOnSalary { get; private set; }

        public PositionOnSalaryTypes Position { get; private set; }

        /// <summary>
        /// Unlike the other properties, this flag can still be set publicly after construction.
        /// </summary>
        public bool IsExists { get; set; }

        /// <summary>
        /// Shortcut that marks the item as present by passing true for IsExists.
        /// </summary>
        public ElmevelFishItemValue(string inName, decimal inValue, EffectOnSalaryTypes inEffectOnSalary, PositionOnSalaryTypes inPosition) : this(inName, inValue, inEffectOnSalary, inPosition, true)
        {
        } 

        public ElmevelFishItemValue(string inName, decimal inValue, EffectOnSalaryTypes inEffectOnSalary, PositionOnSalaryTypes inPosition, bool inIsExists)
        {
            this.Position = inPosition;
            this.EffectOnSalary = inEffectOnSalary;
            this.Name = inName;
            this.Value = inValue;
            IsExists = inIsExists;
        }

    }
}
