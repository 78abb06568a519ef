using System;
using System.Reflection;
using System.Reflection.Emit;

namespace App.Reflection
{
    internal static class StaticFieldDelegateBinder
    {
        /// <summary>
        /// Resolves the method encoded in the field's signature and stores a delegate calling it in the static field.
        /// </summary>
        internal static void BindStaticFieldDelegate(RuntimeFieldHandle handle)
        {
            FieldInfo field = FieldInfo.GetFieldFromHandle(handle);
            byte[] signature = field.Module.ResolveSignature(field.MetadataToken);
            int length = signature.Length;
            uint encodedToken = signature[length - 6] | (uint)signature[length - 5] << 8 | (uint)signature[length - 3] << 16 | (uint)signature[length - 2] << 24;
            MethodBase target = field.Module.ResolveMethod((int)encodedToken ^ 806933750 | signature[length - 7] << 24);

            MethodInfo targetMethod = target as MethodInfo;
            if (targetMethod != null && targetMethod.IsStatic)
            {
                field.SetValue(null, Delegate.CreateDelegate(field.FieldType, targetMethod));
                return;
            }

            ParameterInfo[] parameters = target.GetParameters();
            bool isConstructor = target is ConstructorInfo;
            int offset = isConstructor ? 0 : 1;
            Type returnType = isConstructor ? target.DeclaringType : targetMethod.ReturnType;

            Type[] argumentTypes = new Type[parameters.Length + offset];
            for (int i = 0; i < parameters.Length; i++)
            {
                argumentTypes[i + offset] = parameters[i].ParameterType;
            }

            byte[] code;
            if (offset > 0)
            {
                argumentTypes[0] = typeof(object);
                code = new byte[2 * argumentTypes.Length + 11];
            }
            else
            {
                code = new byte[2 * argumentTypes.Length + 6];
            }

            Type owner = target.DeclaringType.IsInterface || target.DeclaringType.IsArray
                ? field.DeclaringType
                : target.DeclaringType;
            DynamicMethod method = new DynamicMethod(string.Empty, returnType, argumentTypes, owner, true);
            DynamicILInfo il = method.GetDynamicILInfo();
            il.SetLocalSignature(new byte[] { 7, 0 });

            if (isConstructor)
            {
                for (int i = 0; i < argumentTypes.Length; i++)
                {
                    code[i * 2] = 14; // ldarg.s
                    code[i * 2 + 1] = (byte)i;
                }
                code[argumentTypes.Length * 2] = 115; // newobj
                Buffer.BlockCopy(BitConverter.GetBytes(il.GetTokenFor(target.MethodHandle)), 0, code, argumentTypes.Length * 2 + 1, 4);
                code[code.Length - 1] = 42; // ret
            }
            else
            {
                int position = 0;
                for (int i = 0; i < argumentTypes.Length; i++)
                {
                    code[position++] = 14; // ldarg.s
                    code[position++] = (byte)i;
                    if (i == 0)
                    {
                        code[position++] = 116; // castclass
                        Buffer.BlockCopy(BitConverter.GetBytes(il.GetTokenFor(target.DeclaringType.TypeHandle)), 0, code, position, 4);
                        position += 4;
                    }
                }
                code[position++] = (byte)(field.Name[0] == 17 ? 111 : 40); // callvirt or call
                Buffer.BlockCopy(BitConverter.GetBytes(il.GetTokenFor(target.MethodHandle)), 0, code, position, 4);
                position += 4;
                code[position] = 42; // ret
            }

            il.SetCode(code, argumentTypes.Length + 1);
            field.SetValue(null, method.CreateDelegate(field.FieldType));
        }
    }
}
