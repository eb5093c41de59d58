/*
 * View-model contract for a hardware trouble record. It carries an id and trouble flag, plus a
 * timestamp and message marked as data-grid columns with indices 0 and 1.
 */
using System;
using Dralelin.ViewModel;
using Dralelin.Core;
using System.ComponentModel;

namespace Dralelin.ViewModel
{
    public interface IHWTroubleEntityViewModel : IHWTroubleEntity, IViewModel, IEntityRelatedEntity, INotifyPropertyChanged
    {
        System.Guid Id { get; }
        bool HasTrouble { get; }

        [DataGridColumn(ColumnNameResource = "TimeStamp", ColumnIndex = 0)]
        string LocalTimeStampAsString { get; }

        [DataGridColumn(ColumnNameResource = "Message", ColumnIndex = 1)]
        string Message { get; }
    }
}
