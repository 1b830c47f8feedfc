namespace Torrinix.Common.Azure.Storage;

/// <summary>
///     Хелпер, для работы с Azure Blob
/// </summary>
public static class AzureBlobHelper
{
    /// <summary>
    ///     Имя контейнера для хранения прогнозов доступности ЭВ
    /// </summary>
    public const string EvContainer = "evavailabilityforecast";


    /// <summary>
    ///     Имя контейнера для хранения прогнозов генерации СЭС
    /// </summary>
    public const string SolarContainer = "solar";


    /// <summary>
    ///     Название контейнера для загрузки данных субсистемы мониторинга
    /// </summary>
    public const string SubsystemForecastData = "subsystemforecastdata";


    /// <summary>
    ///     Имя контейнера для хранения прогнозов по транзакциям
    /// </summary>
    public const string TransactionContainer = "transactions";


    /// <summary>
    ///     Имя контейнера для хранения данных прогнозов погоды
    /// </summary>
    public const string WeatherContainer = "weather";


    /// <summary>
    ///     Получение имени блоба по идентификатору устройства и дате
    /// </summary>
    /// <param name="deviceId">Идентификатор устройства</param>
    /// <param name="date">Дата</param>
    /// <param name="id">Идентификатор</param>
    /// <returns>Имя блоба</returns>
    public static string GetBlobNameByDeviceAndDateAndId(Guid deviceId, DateTimeOffset date, string id)
    {
        // "N" gives the device id as 32 hex digits without hyphens. The date is taken from the
        // offset as given, not converted to UTC.
        return $"{deviceId:N}/{date:yyyy-MM-dd}/{id}.json";
    }

    /// <summary>
    ///     Получение имени блоба по идентификатору устройства и дате
    /// </summary>
    /// <param name="deviceId">Идентификатор устройства</param>
    /// <param name="transactionId">Идентификатор транзакции</param>
    /// <param name="date">Дата старта сессии.</param>
    public static string GetBlobNameByDeviceAndTransactionData(Guid deviceId, string transactionId, long date)
    {
        // The numeric date is written as a plain number with no date formatting, so it differs
        // from the yyyy-MM-dd layout of the other names.
        return $"{deviceId:N}/{date}/{transactionId}.json";
    }

    /// <summary>
    ///     Получить полное имя блоба
    /// </summary>
    /// <param name="id">Идентификатор</param>
    /// <param name="date">Дата</param>
    /// <param name="fileName">Имя файла</param>
    /// <returns>Полное имя файла</returns>
    public static string GetBlobNameByIdAndDate(string id, DateTimeOffset date, string fileName = null)
    {
        // Only null falls back to "file"; an empty string yields a blob named ".json".
        var blobName = fileName ?? "file";
        // Two calls for the same id and calendar day return the same name.
        return $"{id}/{date:yyyy-MM-dd}/{blobName}.json";
    }

    /// <summary>
    ///     Получение имени файла по него идентификатору
    /// </summary>
    /// <param name="id">Идентификатор</param>
    /// <param name="fileName">Имя файла</param>
    /// <returns>Полное имя файла с расширением</returns>
    public static string GetBlobNameByIdAndFile(string id, string fileName)
    {
        // Parts are joined verbatim, so a slash inside fileName adds further folder levels.
        return id + "/" + fileName + ".json";
    }

    /// <summary>
    ///     Получение полного имени файла прошивки зарядной станции в хранилище блобов
    /// </summary>
    /// <param name="model">Модель зарядной станции</param>
    /// <param name="type">Тип устройства</param>
    /// <param name="version">Версия прошивки зарядной станции</param>
    /// <param name="fileName">Имя файла прошивки</param>
    /// <returns>Полное имя файла</returns>
    public static string GetFirmwareBlobName(string model, string type, string version, string fileName)
    {
        // No extension is appended here, unlike the JSON name builders; fileName must carry its
        // own.
        return $"{model}/{type}/{version}/{fileName}";
    }

    /// <summary>
    ///     Генерирует имя контейнера для хранения событий лога
    /// </summary>
    /// <param name="deviceId">Идентификатор устройства</param>
    /// <returns>Имя контейнера</returns>
    public static string GetLogContainerName(Guid deviceId)
    {
        // Имя контейнера
        return $"log{deviceId.ToString().Replace("-", string.Empty)}";
    }
}
