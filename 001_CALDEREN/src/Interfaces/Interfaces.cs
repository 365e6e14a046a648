namespace CALDEREN.Interfaces
{
    /// <summary>
    /// Every per-port member takes the port number on this master; the port interface below offers
    /// the same operations bound to one port.
    /// </summary>
    public interface IOLinkMasterInterface
    {
        Enums.E_IOLINK_MASTER_STATS TryToConnect();

        void DisconnectPortDevice(int PortNr);

        void Disconnect();

        void Destroy();

        byte[] GetPortInputs(int Port);

        Enums.E_DEVICE_STATE GetPortDeviceState(int Port);

        int GetPortDeviceVendorId(int Port);

        int GetPortDeviceId(int Port);

        string GetPortDeviceRevisionId(int Port);

        int GetPortDevicePDInLength(int Port);

        int GetPortDevicePDOutLength(int Port);

        /// <summary>
        /// SIO is the IO-Link fallback in which the C/Q line carries a plain switching signal with
        /// no communication.
        /// </summary>
        bool GetPortDeviceSIOModeSupported(int Port);

        /// <summary>
        /// Direct Parameter Page 1 is the IO-Link block holding cycle time, revision and the vendor
        /// and device IDs.
        /// </summary>
        byte[] ReadDirectParameterPage1(int Port);

        /// <summary>
        /// PREOPERATE allows ISDU parameter access without cyclic process data; OPERATE adds the
        /// cyclic process data exchange.
        /// </summary>
        Enums.E_IOL_COMMUNICATION_ERROR SetPortConfigurationPreoperateMode(int Port);

        Enums.E_IOL_COMMUNICATION_ERROR SetPortConfigurationOperateMode(int Port);

        void RescanAllPorts();

        int[] GetAllPortIds();

        void ReadPortInputs(int Port);

        /// <summary>
        /// data is passed by ref, so the implementation may replace the array; read the result from
        /// the variable after the call, not from an earlier reference to the buffer.
        /// </summary>
        void ReadPortIsdu(int Port, int Index, int Subindex, ref byte[] data, ref int ErrorCode);

        void WritePortOutputs(int Port, ref byte[] data);

        void ReadPortOutputs(int Port, ref byte[] data);

        void WritePortIsdu(int Port, int Index, int Subindex, ref byte[] data, ref int ErrorCode);

        Enums.E_IOL_COMMUNICATION_ERROR ReadPortMode(int Port, bool OnlyStatus);

        System.Collections.Generic.List<string> GetIOLMasterInfo();
        int GetMastersCount();

        System.Collections.Generic.List<string> GetFoundMastersList();

        void GetSelectedMaster(out int index, out string info);
        bool SetSelectedMaster(int index);

    }

    public interface IOLinkPortInterface
    {
        int GetPortId();

        void Connect();

        void Disconnect();

        void Destroy();

        Enums.E_DEVICE_STATE GetDeviceState();

        Enums.E_IOL_COMMUNICATION_ERROR ReadInputs();

        /// <summary>
        /// The returned status and ErrorCode are separate outputs, so checking only one can miss a
        /// failure reported through the other.
        /// </summary>
        Enums.E_IOL_COMMUNICATION_ERROR ReadIsdu(int Index, int Subindex, ref byte[] data, ref int ErrorCode);

        Enums.E_IOL_COMMUNICATION_ERROR Read(ref byte[] data);

        Enums.E_IOL_COMMUNICATION_ERROR Write(ref byte[] data);

        Enums.E_IOL_COMMUNICATION_ERROR WriteIsdu(int Index, int Subindex, ref byte[] data, ref int ErrorCode);

        Enums.E_IOL_COMMUNICATION_ERROR GetPortMode(bool OnlyStatus);

        Enums.E_IOL_COMMUNICATION_ERROR Error_Getway(int result);

        byte[] ReadDirectParameterPage1();

        int GetDeviceVendorId();

        int GetDeviceId();

        string GetDeviceRevisionId();

        int GetDevicePDInLength();

        int GetDevicePDOutLength();

        bool GetDeviceSIOModeSupported();

        Enums.E_IOL_COMMUNICATION_ERROR SetPortConfigurationPreoperateMode();

        Enums.E_IOL_COMMUNICATION_ERROR SetPortConfigurationOperateMode();
    }

    public interface IDeviceInterface
    {
        void Inititialize(Description.Device device);

        /// <summary>
        /// This function resets all nessesary variables to start the interface from anew.
        /// </summary>
        void ResetInterface();

        /// <summary>
        /// This function returns the master port as type int
        /// </summary>
        int GetMasterPort();

        /// <summary>
        /// This function returns the device name defined in IO Device Description (IODD) as type string.
        /// </summary>
        string GetDeviceName();

        /// <summary>
        /// This function returns the device id of the connected device as decimal type int.
        /// </summary>
        int GetDeviceId();

        /// <summary>
        /// This function returns the device profile defined in IO Device Description (IODD) as E_DEVICE_PROFILES enum.
        /// See E_DEVICE_PROFILES enum for detailed device profile type definition.
        /// </summary>
        Enums.E_DEVICE_PROFILES GetDeviceProfile();

        /// <summary>
        /// This function returns the device type type defined in device globals.
        /// </summary>
        Enums.E_DEVICE_TYPES GetDeviceType();

        /// <summary>
        /// This function returns the type of concurated state machine as type E_STATEMACHINE_TYPES enum.
        /// </summary>
        Enums.E_STATEMACHINE_TYPES GetStateMachineType();

        /// <summary>
        /// This function returns the application specific tag extracted from IO Device Description as type string.
        /// </summary>
        string GetApplicationSpecificTag();

        /// <summary>
        /// This function returns the table used by device itearl specific IO Device Descrition library (iddd).
        /// </summary>
        _IODD GetIoddTable();

        /// <summary>
        /// This function returns the array of all ISDU parameters found inside IO Device Description as type _PARAMETERS.ST_ISDU_OBJ[].
        /// </summary>
        _PARAMETERS.ST_ISDU_OBJ[] GetIsduArray();

        /// <summary>
        /// This function returns the iamge of device as type Image, extracted from IODD file.
        /// </summary>
        System.Drawing.Image GetDeviceImage();

        /// <summary>
        /// This function returns the data types as list of Datatypes.
        /// </summary>
        /// <returns>Returns data types as <see cref="System.Collections.Generic.List{Datatypes}"/></returns>
        System.Collections.Generic.List<Description.Datatypes> GetDataTypes();

        /// <summary>
        /// This function writes the process data output to connected device.
        /// </summary>
        void Write_PDU();

        /// <summary>
        /// This function gets all raw inputs from masters port for local usage in application. Used for process data inputs and acyclic message as response to read ISDU
        /// </summary>
        /// <param name="IO">Raw input as byte[]</param>
        void SetRawInputs(byte[] IO);

        /// <summary>
        /// This function gets all raw outputs from masters port for local usage in application. Used for process data outputs and acyclic message as command for write ISDU. 
        /// </summary>
        /// <param name="IO">Raw output as byte[]</param>
        void SetRawOututs(byte[] IO);

        /// <summary>
        /// This function gets the process input data for prolper onformatted usage. No need for sending an acyclic message as for SetRawInputs.
        /// </summary>
        /// <param name="Inputs">PD in as byte[].</param>
        void SetPDInput(byte[] Inputs);

        /// <summary>
        /// This function get the device image for better visualisation how device looks like. 
        /// </summary>
        /// <param name="image">The device image <see cref="System.Drawing.Image"/></param>
        void SetDeviceImage(System.Drawing.Image image);

    }

    public interface IDevicesWizards
    {
        void UpdateView();
        int stepNumber { get; set; }

        int GetStepCounter();
        void NextStep();
        void PreviousStep();
    }

    /// <summary>
    /// Declared without an access modifier, so this interface is internal and usable only inside
    /// this assembly.
    /// </summary>
    interface ILanguageChangable
    {
        void ChangeFormLanguage();
    }

    /// <summary>
    /// Workpieces are addressed by number. ReadWorkPiece returns object, so callers must cast to
    /// the concrete type the implementation returns.
    /// </summary>
    public interface IWorkPieceInterface
    {
        void SaveToWorkPiece(int wpNumber);
        void DeleteWorkPiece(int wpNumber);
        /// <summary>
        /// Returns nothing, so any status it gathers is reachable only through the implementation's
        /// own state.
        /// </summary>
        void GetWorkPiecesStatus();
        object ReadWorkPiece(int wpNumber);
        string ReadAppSpecificTag();
        int WriteAppSpecificTag(string sTag);
    }

}
