/*
 * Gives derived objects a logger fetched once at construction from the default logging service,
 * keyed by the given category or the object's type name.
 */
using ZaldaNo.Framework.Logging;

namespace ZaldaNo.Udi
{
    /// <summary>
    /// Base class for objects that need logging functionality
    /// </summary>
    public abstract class UdiLoggableObject
    {
        protected ILogger Logger => m_logger;

        private object m_category;
        private ILogger m_logger;

        protected UdiLoggableObject(object category = null)
        {
            m_category = category;

            // GetType() returns the most-derived type, so a subclass Foo built without a category
            // logs under "Foo".
            m_logger = LoggingService.Default.GetLogger(
                m_category ?? this.GetType().Name);
        }
    }
}
