using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using Client_App.ViewModels;
using Client_App.Views;
using EFCoreSecondTry.DBModels.Documents.Client;
using Microsoft.EntityFrameworkCore;
using MsBox.Avalonia.Enums;
using OfficeOpenXml;

namespace Client_App.Commands.AsyncCommands.ExcelExport.Snk
{
    public partial class ExcelExportCheckInventoriesAsyncCommand : ExcelExportSnkBaseAsyncCommand
    {
        //объявляем енам так, чтобы при запросе INT он не поднимал ошибку, что результат этого инта не привязан ни к одному типу
        enum InventoryErrorTypeEnum
        {
            // Повторная инвентаризация
            InventoryDuplicate,
            // Учетная единица зарегистрирована но не закрыта((должна быть на складе ее быть не должно в инвентуре)
            RegisteredAndNotInventoriedUnit,
            // Учетная единица отсутствует на складе, но есть в инвентуре(Пустое место на позиции)
            MissingFromInventoryUnit,
            // Инвентаризируемая единица уже инвентаризорвана
            GivenUnitIsInventoried,
            // Выдача не инвентаризированной единицы
            UnInventoriedUnitGivenAway,
            // УНИТЫ которые есть в инвентуре и его ЕЩЕ НЕ закрывали, но ему повторно отдают. Выдача не инвентаризированной единицы с предыдущего дня
            ReDeRegistration,
            // прием закрытой единицы инвентаризации
            InventoriedUnitReceived,
            // повторная регистрация НЕзакрытой единицы инвентаризации
            ReRegistration,
            //Нулевая операция не инвентаризиованного инструмента
            ZeroOperationWithUnInventoriedUnit,
            // выдача количества больше, чем есть на остатке
            QuantityGivenExceedsAvailable
          
        }
    }
}
