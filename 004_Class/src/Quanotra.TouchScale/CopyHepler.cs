/*
 * Copies each public field value of one object into the writable public property with exactly the
 * same name on another object, using reflection; fields without a matching property and read-only
 * properties are left alone.
 */
using System.Reflection;

namespace Quanotra.TouchScale 
{
    class CopyHepler
    {
        public static void CopyValue(object origin, object target) 
        {
            //Set every member of source to target
            PropertyInfo[] properties = target.GetType().GetProperties();
            FieldInfo[] fieldInfos = origin.GetType().GetFields();
            for (int i = 0; i < fieldInfos.Length; i++) {
                for (int j = 0; j < properties.Length; j++) {
                    if (fieldInfos[i].Name == properties[j].Name && properties[j].CanWrite) 
                    {
                        properties[j].SetValue(target, fieldInfos[i].GetValue(origin), null);
                    }
                }
            }
        }
    }
    
}
