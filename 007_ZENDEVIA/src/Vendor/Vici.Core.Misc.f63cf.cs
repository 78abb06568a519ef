namespace ReflectionHelpers
{
  internal static class FieldDelegateBinder
  {
    internal static void BindFieldDelegate(global::System.RuntimeFieldHandle f)
    {
      global::System.Reflection.FieldInfo field = global::System.Reflection.FieldInfo.GetFieldFromHandle(f);
      byte[] ba = field.Module.ResolveSignature(field.MetadataToken);
      uint t = unchecked((uint)ba[ba.Length - 6] | (uint)ba[ba.Length - 5] << 8 | (uint)ba[ba.Length - 3] << 16 | (uint)ba[ba.Length - 2] << 24);
      global::System.Reflection.MethodBase m = field.Module.ResolveMethod((int)(t ^ 984493604) | ba[ba.Length - 7] << 24);
      if (m is global::System.Reflection.MethodInfo && ((global::System.Reflection.MethodInfo)m).IsStatic) { field.SetValue(null, global::System.Delegate.CreateDelegate(field.FieldType, (global::System.Reflection.MethodInfo)m)); return; }
      global::System.Reflection.ParameterInfo[] parameters = m.GetParameters(); global::System.Type returnType = null; int i; int offset = 0;
      if (m is global::System.Reflection.ConstructorInfo) { offset = 0; returnType = m.DeclaringType; }
      else { offset = 1; returnType = ((global::System.Reflection.MethodInfo)m).ReturnType; }
      global::System.Type[] types = new global::System.Type[parameters.Length + offset]; for (i = 0; i < parameters.Length; i++) types[i + offset] = parameters[i].ParameterType;
      if (offset > 0) { types[0] = typeof(object); }
      byte[] code = new byte[types.Length * 2 + (offset > 0 ? 11 : 6)]; global::System.Reflection.Emit.DynamicMethod dynamicMethod = null;
      if (m.DeclaringType.IsInterface || m.DeclaringType.IsArray)
        dynamicMethod = new global::System.Reflection.Emit.DynamicMethod(string.Empty, returnType, types, field.DeclaringType, true);
      else dynamicMethod = new global::System.Reflection.Emit.DynamicMethod(string.Empty, returnType, types, m.DeclaringType, true);
      dynamic il = typeof(global::System.Reflection.Emit.DynamicMethod).GetMethod("GetDynamicILInfo").Invoke(dynamicMethod, null); // DynamicILInfo is not in netstandard2.0
      il.SetLocalSignature(new byte[] { 0x7, 0 });
      if (m is global::System.Reflection.ConstructorInfo) { for (i = 0; i < types.Length; i++) { code[i * 2] = (byte)global::System.Reflection.Emit.OpCodes.Ldarg_S.Value; code[(i * 2) + 1] = (byte)i; } code[types.Length * 2] = (byte)global::System.Reflection.Emit.OpCodes.Newobj.Value; global::System.Buffer.BlockCopy(global::System.BitConverter.GetBytes(il.GetTokenFor(m.MethodHandle)), 0, code, types.Length * 2 + 1, 4); code[code.Length - 1] = (byte)global::System.Reflection.Emit.OpCodes.Ret.Value; }
      else
      {
        int j = 0; for (int x = 0; x < types.Length; x++) { code[j++] = (byte)global::System.Reflection.Emit.OpCodes.Ldarg_S.Value; code[j++] = (byte)x; if (x == 0) { code[j++] = (byte)global::System.Reflection.Emit.OpCodes.Castclass.Value; global::System.Buffer.BlockCopy(global::System.BitConverter.GetBytes(il.GetTokenFor(m.DeclaringType.TypeHandle)), 0, code, j, 4); j += 4; } }
        code[j++] = (byte)(field.Name[0] == 30 ? global::System.Reflection.Emit.OpCodes.Callvirt.Value : global::System.Reflection.Emit.OpCodes.Call.Value); global::System.Buffer.BlockCopy(global::System.BitConverter.GetBytes(il.GetTokenFor(m.MethodHandle)), 0, code, j, 4); j += 4; code[j] = (byte)global::System.Reflection.Emit.OpCodes.Ret.Value;
      }
      il.SetCode(code, types.Length + 1); field.SetValue(null, dynamicMethod.CreateDelegate(field.FieldType));
    }
  }
}
