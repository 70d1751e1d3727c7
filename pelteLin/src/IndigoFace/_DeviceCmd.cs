namespace pelteLin.IndigoFace
{
    /// <summary>
    /// One command for an IndigoFace terminal, sent as JSON by SocKetClient: the method the
    /// terminal runs and its parameters, e.g. {"MethodName":"SetDeviceSetting","Parameter":{...}}.
    /// </summary>
    public class _DeviceCmd<T>
    {
        public string MethodName { get; set; }
        public T Parameter { get; set; }

        public _DeviceCmd(string methodName, T parameter)
        {
            MethodName = methodName;
            Parameter = parameter;
        }
    }
}
