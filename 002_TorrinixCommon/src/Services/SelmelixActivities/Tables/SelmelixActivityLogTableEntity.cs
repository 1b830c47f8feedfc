using Azure;
using Azure.Data.Tables;

namespace Torrinix.Common.Services.SelmelixActivities.Tables
{
    /// <summary>
    ///  The model class that is used is: <see cref="Azure.Data.Tables.ITableEntity"/>.
    /// </summary>
    public class SelmelixActivityLogTableEntity : ITableEntity
    {
        /// <summary>
        /// Default constructor for creating an instance of <see cref="SelmelixActivityLogTableEntity"/>.
        /// </summary>
        public SelmelixActivityLogTableEntity()
        {
            // Empty defaults keep the non-nullable strings non-null until the table SDK fills them
            // from the stored row.
            PartitionKey = string.Empty;
            RowKey = string.Empty;
            CreatedOn = string.Empty;
            SelmelixActivityCategory = string.Empty;
            Title = string.Empty;
            Description = string.Empty;
            CreatedById = string.Empty;
        }

        /// <summary>
        /// This constructor for creating an instance of <see cref="SelmelixActivityLogTableEntity"/>.
        /// </summary>
        public SelmelixActivityLogTableEntity(
            string createdOn,
            string selmelixActivityCategory,
            DateTimeOffset? timestamp,
            string createdById,
            string createdBy,
            string description,
            ETag eTag,
            string title,
            string attachmentList)
        {
            // The creation value is stored both as the partition key and as CreatedOn, and the
            // category both as the row key and as SelmelixActivityCategory, so the data stays
            // readable as ordinary columns as well as keys.
            PartitionKey = createdOn.ToString();
            CreatedOn = createdOn;
            RowKey = selmelixActivityCategory;
            SelmelixActivityCategory = selmelixActivityCategory;
            Timestamp = timestamp;
            CreatedBy = createdBy;
            Description = description;
            ETag = eTag;
            Title = title;
            AttachmentList = attachmentList;
            CreatedById = createdById;
        }

        /// <summary>
        /// Gets or sets the <see cref="string"/>  attachment.
        /// </summary>
        public string AttachmentList { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> created by.
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> createdById.
        /// </summary>
        public string CreatedById { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> created on.
        /// </summary>
        public string CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> category of the SELMELIX activity log.
        /// </summary>
        public string SelmelixActivityCategory { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ETag"/> of table entity.
        /// </summary>
        public ETag ETag { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> of partition key.
        /// </summary>
        public string PartitionKey { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> of row key.
        /// </summary>
        public string RowKey { get; set; }

        /// <summary>
        /// Gets or sets the timestamp of data.
        /// </summary>
        public DateTimeOffset? Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> title.
        /// </summary>
        public string Title { get; set; }
    }
}
