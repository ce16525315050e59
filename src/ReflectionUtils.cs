/*
 * Copies values between the public fields of a domain object and the properties of a protobuf
 * object by matching names through reflection. Each direction has an overload that takes a
 * precomputed type and property array, so callers can reuse the reflection lookups across many
 * objects.
 */
using System;
using System.Reflection;
using UnityEngine;

public class ReflectionUtils {
    public static void CopyFromProtobuf(object domainObj, object proto) {
        CopyFromProtobuf(domainObj, proto, domainObj.GetType(), proto.GetType().GetProperties());
    }
    /// <summary>
    /// Properties with no same-named public field are skipped. FieldInfo.SetValue throws if the
    /// property value cannot be assigned to the field's type.
    /// </summary>
    public static void CopyFromProtobuf(object domainObj, object proto, Type domainType, PropertyInfo[] properties) {
        for (int i = properties.Length - 1; i >= 0; i--) {
            PropertyInfo property = properties[i];
            FieldInfo field = domainType.GetField(property.Name);
            if (field != null) {
                field.SetValue(domainObj, property.GetValue(proto, null));
            }
        }
    }

    public static void CopyToProtobuf(object domainObj, object proto) {
        CopyToProtobuf(domainObj, proto, domainObj.GetType(), proto.GetType().GetProperties());
    }
    /// <summary>
    /// This mirrors CopyFromProtobuf, with the domain fields driving the proto properties; a
    /// property without a setter makes SetValue throw.
    /// </summary>
    public static void CopyToProtobuf(object domainObj, object proto, Type domainType, PropertyInfo[] protoProperties) {
        for (int i = protoProperties.Length - 1; i >= 0; i--) {
            PropertyInfo property = protoProperties[i];
            FieldInfo field = domainType.GetField(property.Name);
            if (field != null) {
                property.SetValue(proto, field.GetValue(domainObj), null);
            }
        }
    }
}
