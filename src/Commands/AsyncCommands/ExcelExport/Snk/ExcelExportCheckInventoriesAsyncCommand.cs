using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using Client_App.ViewModels;
using Client_App.Views;
using EFCoreSecondTry.DBModels.Documents.Client;
using Microsoft.EntityFrameworkCore;
using MsBox.Avalonia;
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

        public override Task AsyncExecute(object parameter) => parameter is Report report && Check(OrganizationRows(report)).Count == 0
            ? MessageBoxManager.GetMessageBoxStandard("", "Ошибок не обнаружено", ButtonEnum.Ok).ShowAsync()
            : base.AsyncExecute(parameter);

        protected override IEnumerable<object[]> Lines(Report report) =>
            [["Дата операции", "Код операции", "Номер паспорта", "Заводской номер", "Количество", "Ошибка"], .. Check(OrganizationRows(report))];

        public static List<object[]> Check(List<Form1> rows)
        {
            var errors = new List<object[]>();
            var units = new Dictionary<(string, string), (int Balance, bool Inventoried, bool OnHand)>();
            var earlierInventory = false;
            foreach (var day in rows.GroupBy(x => x.OperationDate))
            {
                // the code-10 rows of one date are one inventory, a full count
                var inventory = day.Where(x => x.OperationCode == "10").Select(x => (x.PassportNumber, x.FactoryNumber)).ToList();
                var listed = new HashSet<(string, string)>();
                foreach (var row in day)
                {
                    var unit = (row.PassportNumber, row.FactoryNumber);
                    var (balance, inventoried, onHand) = units.GetValueOrDefault(unit);
                    InventoryErrorTypeEnum? error = null;
                    if (row.OperationCode == "10")
                    {
                        errors.AddRange(units.Where(x => listed.Count == 0 && x.Value.Balance > 0 && !inventory.Contains(x.Key)).Select(x =>
                            (object[])[row.OperationDate, row.OperationCode, x.Key.Item1, x.Key.Item2, x.Value.Balance, nameof(InventoryErrorTypeEnum.RegisteredAndNotInventoriedUnit)]));
                        error = !listed.Add(unit) ? InventoryErrorTypeEnum.InventoryDuplicate
                            : onHand && balance == 0 ? InventoryErrorTypeEnum.GivenUnitIsInventoried
                            : !onHand && earlierInventory ? InventoryErrorTypeEnum.MissingFromInventoryUnit : null;
                        (balance, inventoried) = (row.Quantity, true);
                    }
                    else if (row.OperationCode is ['1' or '2', ..])
                    {
                        error = balance == 0 ? null : inventoried ? InventoryErrorTypeEnum.InventoriedUnitReceived : InventoryErrorTypeEnum.ReRegistration;
                        balance += row.Quantity;
                    }
                    else if (row.OperationCode is ['3' or '4' or '5', ..])
                    {
                        error = !onHand ? InventoryErrorTypeEnum.UnInventoriedUnitGivenAway : balance == 0 ? InventoryErrorTypeEnum.ReDeRegistration
                            : row.Quantity > balance ? InventoryErrorTypeEnum.QuantityGivenExceedsAvailable : null;
                        balance = Math.Max(0, balance - row.Quantity);
                    }
                    else if (balance == 0)
                    {
                        error = InventoryErrorTypeEnum.ZeroOperationWithUnInventoriedUnit;
                    }
                    if (error != null)
                    {
                        errors.Add([row.OperationDate, row.OperationCode, row.PassportNumber, row.FactoryNumber, row.Quantity, error.ToString()]);
                    }
                    units[unit] = (balance, balance > 0 && inventoried, onHand || balance > 0);
                }
                earlierInventory |= inventory.Count > 0;
            }
            return errors;
        }
    }
}
