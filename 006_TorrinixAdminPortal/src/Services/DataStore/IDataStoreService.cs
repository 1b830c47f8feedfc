using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.DataStore
{
    /// <summary>
    /// Registered as a singleton, so every consumer shares one store and a value written under a
    /// key is seen by all of them.
    /// </summary>
    public interface IDataStoreService : ISingletonService
    {
        /// <summary>
        /// Untyped indexer over the same keys; callers reading through it must cast the object
        /// themselves.
        /// </summary>
        public object this[string s] { get; set; }

        /// <summary>
        /// The expiry here is an absolute DateTime, while the other methods take a relative
        /// TimeSpan; null is passed when no expiry is wanted.
        /// </summary>
        bool AddValue<T>(string key, T value, DateTime? expireIn = null);

        /// <summary>
        /// Try to get the value from the data store.
        /// In case there is not a value or the value is expired, gets a new value executing the getter function
        /// and then cache it in the data store.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="getter"></param>
        /// <returns></returns>
        T GetOrUpdate<T>(string key, Func<T> getter, TimeSpan? expireIn = null);

        /// <summary>
        /// Try to get the value from the data store.
        /// In case there is not a value or the value is expired, gets a new value executing the getter function
        /// and then cache it in the data store.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="getter"></param>
        /// <returns></returns>
        Task<T> GetOrUpdate<T>(string key, Func<Task<T>> getter, TimeSpan? expireIn = null);

        /// <summary>
        /// Update a current key by calling the getter function and
        /// adding the new value on the datastore.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="getter"></param>
        /// <returns></returns>
        T Update<T>(string key, Func<T> getter, TimeSpan? expireIn = null);

        /// <summary>
        /// Update a current key by calling the getter function and
        /// adding the new value on the datastore.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="getter"></param>
        /// <returns></returns>
        Task<T> Update<T>(string key, Func<Task<T>> getter, TimeSpan? expireIn = null);

        /// <summary>
        /// The type argument must match the type the value was stored with.
        /// </summary>
        T GetValue<T>(string key);

        bool Remove(string key);

        /// <summary>
        /// Prefer this over GetValue when the key may be absent or expired, since the bool reports
        /// whether a value came back.
        /// </summary>
        bool TryGetValue<T>(string key, out T output);
        
        /// <summary>
        /// Adds an item to a list kept under keyOfList, with keyItem optionally naming the item
        /// within that list.
        /// </summary>
        void TryAddItemToList<T>(string keyOfList, T item, string keyItem = null, TimeSpan? expireIn = null);
    }
}
