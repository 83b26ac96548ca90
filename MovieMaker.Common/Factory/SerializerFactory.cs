/*
 * Maps a SerializerProviderType value to an ISerializer implementation. It passes the caller's
 * logger into the new serializer so that parse failures are reported through it.
 */
using MovieMaker.Common.Base;
using MovieMaker.Common.Model;
using MovieMaker.Common.Serializer;
using MovieMaker.LogFactory.ITF;
using System;

namespace MovieMaker.Common.Factory
{
    public class SerializerFactory
    {
        /// <summary>
        /// 取得序列化物件
        /// </summary>
        public static ISerializer GetSerilizer(SerializerProviderType providerType, ILog logger)
        {
            switch (providerType)
            {
                case SerializerProviderType.NewtonFile:
                    return new NewtonFileSerializer(logger);
                // A value outside the enum's listed members, such as an integer cast to the enum,
                // throws instead of returning null.
                default:
                    throw new ArgumentOutOfRangeException(nameof(providerType));
            }
        }
    }
}
