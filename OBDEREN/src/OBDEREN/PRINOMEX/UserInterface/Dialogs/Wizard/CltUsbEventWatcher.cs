/*
 * Watches WMI for new Win32_USBControllerDevice instances and raises DeviceAdded with the
 * properties of the plugged-in device. Start builds the query and starts the watcher; a failure
 * there is only written to the console, so no events arrive and the caller sees no error. Each
 * event resolves the device side of the new association, copies up to seven named properties into
 * a UsbDeviceEventArgs and raises DeviceAdded on the thread that delivers the WMI event. Stop
 * detaches the handler, stops the watcher and disposes it.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;
using static Linear.Common.Hardware.Ftd.USBDriver;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class CltUsbEventWatcher
    {
        /// <summary>
        /// Stays null until Start creates the watcher. Stop does nothing while it is null.
        /// </summary>
        private ManagementEventWatcher managementEventWatcher = null;

        public delegate void UsbEventHandler(object sender, UsbDeviceEventArgs e);

        public event UsbEventHandler DeviceAdded;

        public void Start()
        {
            try
            {
                WqlEventQuery wqlEventQuery = new WqlEventQuery();
                wqlEventQuery.EventClassName = "__InstanceCreationEvent";
                // WITHIN 1 makes WMI poll for new instances every second, so an event can follow
                // the plug-in by up to about a second.
                wqlEventQuery.WithinInterval = new TimeSpan(0, 0, 1);
                // Each Win32_USBControllerDevice instance links a USB controller (Antecedent) to a
                // device (Dependent), so a new instance marks a newly attached device.
                wqlEventQuery.Condition = @"TargetInstance ISA 'Win32_USBControllerDevice'";

                managementEventWatcher = new ManagementEventWatcher(wqlEventQuery);
                managementEventWatcher.EventArrived += new
                  EventArrivedEventHandler(mUsbEventArrived);

                managementEventWatcher.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void Stop()
        {
            if (managementEventWatcher != null)
            {
                // Removing a new delegate instance works because delegates with the same target
                // and method compare equal.
                managementEventWatcher.EventArrived -= new
                  EventArrivedEventHandler(mUsbEventArrived);
                managementEventWatcher.Stop();
                managementEventWatcher.Dispose();
            }
        }

        private void mUsbEventArrived(object sender, EventArrivedEventArgs evt)
        {
            // TargetInstance is the association object just created. Its Dependent property holds
            // the object path of the device side.
            ManagementBaseObject mbo = (ManagementBaseObject)evt.NewEvent["TargetInstance"];
            using (ManagementObject usbDevice
              = new ManagementObject((mbo["Dependent"]).ToString()))
            {
                // Fetches the object now, so its property set is filled before it is counted and
                // read.
                usbDevice.Get();
                // An empty property set is only logged. The event is still raised, with every
                // field at its default.
                if (usbDevice.Properties.Count == 0)
                {
                    Console.WriteLine(@"Empty Properties in the usbDevice");
                }

                UsbDeviceEventArgs usbDeviceArgs
                  = new UsbDeviceEventArgs();

                foreach (PropertyData pd in usbDevice.Properties)
                {
                    Console.WriteLine("{0}==>{1} \n", pd.Name, pd.Value);

                    // Properties not named here are ignored. Fields they would have filled stay
                    // null, or Guid.Empty for ClassGuid.
                    switch (pd.Name)
                    {
                        case "Name":
                            {
                                // A property whose value is null is copied as null.
                                usbDeviceArgs.Name = pd.Value as string;
                                break;
                            }
                        case "Description":
                            {
                                usbDeviceArgs.Description = pd.Value as string;
                                break;
                            }
                        case "Caption":
                            {
                                usbDeviceArgs.Caption = pd.Value as string;
                                break;
                            }
                        case "ClassGuid":
                            {
                                // ClassGuid, DeviceID and PNPDeviceID call ToString, so a null
                                // value throws NullReferenceException here. A ClassGuid text not
                                // in GUID format throws FormatException.
                                usbDeviceArgs.ClassGuid = new Guid(pd.Value.ToString());
                                break;
                            }
                        case "DeviceID":
                            {
                                usbDeviceArgs.DeviceId = pd.Value.ToString();
                                break;
                            }
                        case "Manufacturer":
                            {
                                usbDeviceArgs.Manufacturer = pd.Value as string;
                                break;
                            }
                        case "PNPDeviceID":
                            {
                                usbDeviceArgs.PnpDeviceId = pd.Value.ToString();
                                break;
                            }
                    }

                }

                // With no subscribers, the copied properties are only written to the console.
                if (DeviceAdded != null)
                {
                    DeviceAdded(this, usbDeviceArgs);
                }

                Console.WriteLine("====\r\n");
            }

        }

        /// <summary>
        /// Mutable holder for the copied device properties. Any field not set stays null, or
        /// Guid.Empty for ClassGuid.
        /// </summary>
        public class UsbDeviceEventArgs
        {
            private string mCaption;
            private string mName;
            private Guid mClassGuid;
            private string mDescription;
            private string mManufacturer;
            private string mPnpDeviceId;
            private string mDeviceId;

            /// <summary>
            /// DeviceId and PnpDeviceId both get the same Id text. Name, Caption and Manufacturer
            /// stay null, and ClassGuid stays Guid.Empty.
            /// </summary>
            public UsbDeviceEventArgs(DeviceDetail detail)
            {
                mDescription = detail.Description;
                mDeviceId = detail.Id.ToString();
                mPnpDeviceId = detail.Id.ToString();
            }

            public UsbDeviceEventArgs()
            {
            }

            /// <summary>
            /// The parameter order differs from the property order. deviceId comes before
            /// pnpDeviceId, and classGuid comes last.
            /// </summary>
            public UsbDeviceEventArgs(string name, string caption, string deviceId, string pnpDeviceId, string manufacturer, string description, Guid classGuid)
            {
                mName = name;
                mCaption = caption;
                mDeviceId = deviceId;
                mPnpDeviceId = pnpDeviceId;
                mManufacturer = manufacturer;
                mDescription = description;
                mClassGuid = classGuid;
            }

            public string Caption
            {
                get { return mCaption; }
                set { mCaption = value; }
            }
            public Guid ClassGuid
            {
                get { return mClassGuid; }
                set { mClassGuid = value; }
            }
            public string Description
            {
                get { return mDescription; }
                set { mDescription = value; }
            }
            public string Manufacturer
            {
                get { return mManufacturer; }
                set { mManufacturer = value; }
            }
            public string PnpDeviceId
            {
                get { return mPnpDeviceId; }
                set { mPnpDeviceId = value; }
            }
            public string DeviceId
            {
                get { return mDeviceId; }
                set { mDeviceId = value; }
            }
            public string Name
            {
                get { return mName; }
                set { mName = value; }
            }
        }

    }

}
