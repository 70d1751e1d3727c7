namespace pelteLin.IndigoFace
{
    /// <summary>
    /// The setting values of a "SetDeviceSetting" command, by position. The caller fills positions
    /// 3-6 with the web server address and port (twice) and passes null for the others; a null
    /// position leaves the terminal's value unchanged. Sent as {"Values":[null,null,"ip","port",...]}.
    /// </summary>
    public class ParameterInfo
    {
        public string[] Values { get; set; }

        public ParameterInfo(params string[] values)
        {
            Values = values;
        }
    }
}
