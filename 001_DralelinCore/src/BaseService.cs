namespace Dralelin.Core
{
	using System;
    using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseService : IServiceInterface
	{
        /// <summary>
        /// Returns the ServiceType.
        /// </summary>
        public Type ServiceInterface
        {
            get 
            {
                // The runtime type of the concrete service, not an interface, so two subclasses
                // report different names.
                return GetType();
            }
        }

        /// <summary>
        /// Returns the ServiceName.
        /// </summary>
        public string ServiceName
        {
            get 
            {
                // Type.ToString() gives the namespace-qualified type name.
                return ServiceInterface.ToString();
            }
        }

        /// <summary>
        /// Constructs a BaseService object.
        /// </summary>
        protected BaseService()
        {
		}
	}

    /// <summary>
    /// Service with ServiceInterface.
    /// </summary>
    [DataContract]
    public abstract class BaseService<T> : IServiceInterface where T : IServiceInterface
    {
        /// <summary>
        /// Returns a Type object that represents the type of this object.
        /// </summary>
        public Type ServiceInterface
        {
            get
            {
                // The interface type argument, so every implementation of one interface reports
                // the same ServiceInterface and ServiceName and can be looked up by it.
                return typeof(T);
            }
        }

        /// <summary>
        /// Returns the ServiceName.
        /// </summary>
        public string ServiceName
        {
            get
            {
                return ServiceInterface.ToString();
            }
        }

        /// <summary>Constructs a BaseService object.
        /// </summary>
        protected BaseService()
        {
        }
    }
}
