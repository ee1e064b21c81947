/*
 * Models PMBus transactions as items that pair an address and a command with their own identifier
 * and a list of errors. Each error records the item, its kind (an unexpected NACK or a PEC error)
 * and a message. An item counts as successful only while its error list is empty.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Engine
{
  public class PmbusTransactionQueue
  {
    // Helper classes
    public enum eTransactionError
    {
      UnexpectedNack,
      PecError,
    }


    public class TransactionError
    {
      #region Fields

      private TransactionItem _transactionItem;
      private eTransactionError _errorType;
      private string _errorMessage;

      #endregion
    }


    public class TransactionItem
    {
      #region Fields

      protected Guid _transactionId;
      protected List<TransactionError> _errors;
      protected PmBusAddress _address;
      protected CltPmbusCommand _command;

      #endregion


      #region Constructor

      public TransactionItem(PmBusAddress addr, CltPmbusCommand cmd)
      {
        // Each item gets a fresh Guid, so two items with the same address and command can still be
        // told apart.
        _transactionId = Guid.NewGuid();
        _errors = new List<TransactionError>();
        _address = addr;
        _command = cmd;
      }

      #endregion
    

      #region Public Properties

      /// <summary>
      /// A newly built item has zero errors, so it reports true until an error is added.
      /// </summary>
      public bool Successful { get { return _errors.Count == 0; } }

      #endregion
    }
  }
}
