using System;
using System.Reflection;
using System.Reflection.Emit;

namespace DelegateBinding
{	
    internal static class FieldDelegateBinder
	{
		internal static void BindFieldDelegate(RuntimeFieldHandle handle)
		{
            FieldInfo field = FieldInfo.GetFieldFromHandle(handle);
            byte[] signature = field.Module.ResolveSignature(field.MetadataToken);
            uint token = (((uint)(signature[(signature.Length - 6)]) | ((uint)(signature[(signature.Length - 5)]) << 8)) | ((uint)(signature[(signature.Length - 3)]) << 16) | ((uint)(signature[(signature.Length - 2)]) << 24));
            MethodBase target = field.Module.ResolveMethod(((int)token ^ 850002153) | (signature[(signature.Length - 7)] << 24));
            if(((target is MethodInfo) 
                        && ((MethodInfo)target).IsStatic))
            {
                field.SetValue(null, Delegate.CreateDelegate(field.FieldType, ((MethodInfo)target)));
                return;
            }
            ParameterInfo[] parameters = target.GetParameters();
            Type returnType = null;
            int offset = 0;
            if((target is System.Reflection.ConstructorInfo))
            {
                offset = 0;
                returnType = target.DeclaringType;
            }
            else
            {
                offset = 1;
                returnType = ((MethodInfo)target).ReturnType;
            }
            Type[] parameterTypes = new Type[(parameters.Length + offset)];
            for(int i = 0; (i < parameters.Length); i++)
            {
                parameterTypes[(i + offset)] = parameters[i].ParameterType;
            }
            byte[] code;
            if((offset > 0))
            {
                parameterTypes[0] = typeof(object);
                code = new byte[((2 * parameterTypes.Length) + 11)];
            }
            else
            {
                code = new byte[((2 * parameterTypes.Length) + 6)];
            }
            DynamicMethod method = null;
            if((target.DeclaringType.IsInterface || target.DeclaringType.IsArray))
            {
                method = new DynamicMethod(string.Empty, returnType, parameterTypes, field.DeclaringType, true);
            }
            else
            {
                method = new DynamicMethod(string.Empty, returnType, parameterTypes, target.DeclaringType, true);
            }
            dynamic il = typeof(DynamicMethod).GetMethod("GetDynamicILInfo").Invoke(method, null); // DynamicILInfo is not in netstandard2.0
            il.SetLocalSignature(new byte[] {7, 0});
            if((target is System.Reflection.ConstructorInfo))
            {
                for(int i = 0; (i < parameterTypes.Length); i++)
                {
                    code[(i * 2)] = 14;
                    code[((i * 2) + 1)] = ((byte)i);
                }
                code[(parameterTypes.Length * 2)] = 115;
                System.Buffer.BlockCopy(BitConverter.GetBytes(il.GetTokenFor(target.MethodHandle)), 0, code, ((parameterTypes.Length * 2) 
                                + 1), 4);
                code[(code.Length - 1)] = 42;
            }
            else
            {
                int position = 0;
                for(int i = 0; (i < parameterTypes.Length); i++)
                {
                    code[position++] = 14;
                    code[position++] = ((byte)i);
                    if((i == 0))
                    {
                        code[position++] = 116;
                        System.Buffer.BlockCopy(BitConverter.GetBytes(il.GetTokenFor(target.DeclaringType.TypeHandle)), 0, code, position, 4);
                        position += 4;	
                    }
                }
                code[position++] = ((field.Name[0] == 25) ? (byte)111 : (byte)40);
                System.Buffer.BlockCopy(BitConverter.GetBytes(il.GetTokenFor(target.MethodHandle)), 0, code, position, 4);
                position += 4;
                code[position] = 42;
            }
            il.SetCode(code, (parameterTypes.Length + 1));
            field.SetValue(null, method.CreateDelegate(field.FieldType));
		}
	}
}
