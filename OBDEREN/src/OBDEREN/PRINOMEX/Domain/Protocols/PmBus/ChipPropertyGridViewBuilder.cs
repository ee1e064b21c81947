/*
 * Exposes a chip model's registers as a flat array: the builder keeps the model given at
 * construction, and each read of Properties copies the model's current Registers sequence, in
 * order, into a new array.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class ChipPropertyGridViewBuilder
    {
        private ChipModel _model;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChipPropertyGridViewBuilder(ChipModel model)
        {
            this._model = model;
        }

        public RegisterModelBase[] Properties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<RegisterModelBase> list = new List<RegisterModelBase>();
                foreach (RegisterModelBase register in this._model.Registers)
                {
                    list.Add(register);
                }
                return list.ToArray();
            }
        }
    }
}
