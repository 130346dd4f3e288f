/*
 * Abstract base for a socket connection, where a subclass connects a StreamSocket and this class
 * moves the bytes. OpenAsync wraps the socket in a reader and writer and starts a background loop.
 * The loop copies each incoming chunk into a CLBuffer guarded by a semaphore and raises
 * DataReceivedEvent, and callers then pull the bytes with read. When the stream ends or fails, the
 * loop clears the buffer and reports a drop. The class can also save, load and remove the last
 * connected device id in the app's local settings.
 */
using System;
using System.Threading.Tasks;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using MPos.ConnectionLayer.Delegates;
using System.Threading;
using MPos.ConnectionLayer.Common;
using Windows.Storage;

namespace MPos.ConnectionLayer
{
    public abstract class StreamServer
    {
        private StreamSocket _socket;
        private DataWriter _outputStream;
        private DataReader _inputStream;
        private static readonly string APP_SETTINGS_KEY = "AppSettings";
        private static readonly string LAST_DEVICE_CONNECTED_TAG = "LAST_DEVICE_CONNECTED";

        /// <summary>
        /// Derived classes connect the given socket here and return whether it succeeded; OpenAsync
        /// creates the reader, writer and loop only when this returns true.
        /// </summary>
        protected abstract Task<bool> OpenConnectionAsync(StreamSocket aSocket);
        public event ConnectionDroppedEventHandler ConnectionDroppedEvent;
        public event DataReceivedEventHandler DataReceivedEvent;
        /// <summary>
        /// Set true by OpenAsync on success and false by DoClose; onConnectionDropped reads it to
        /// decide whether a drop is reported.
        /// </summary>
        public bool IsConnected { get; set; }

        public StreamServer()
        {
            // This call runs before any derived constructor body, so an override cannot rely on
            // fields set in its own constructor.
            initializeAnnotations();
        }
        public abstract void initializeAnnotations();

        private object _recipientObject;

        public async Task<bool> OpenAsync(object recipientObject)
        {
            // Close sets IsConnected false before the old loop ends, so that loop's
            // onConnectionDropped logs and raises no event. Awaiting the loop's task makes sure it
            // has finished clearing the buffer before a new connection starts.
            Close();   // ends the reader of a connection still open
            _logger.info("Wait for inputStreamReaderTask if needed...");
            await _inputStreamReaderTask;
            await _lockOpenClose.WaitAsync();

            _logger.info("OpenConnection...");
            _recipientObject = recipientObject;
            // This runs again under the lock so that nothing left from the old connection
            // survives.
            DoClose();

            _socket = new StreamSocket();
            IsConnected = await OpenConnectionAsync(_socket);
            if (IsConnected)
            {
                _inputStream = new DataReader(_socket.InputStream);
                _outputStream = new DataWriter(_socket.OutputStream);
                // StartNew returns a Task wrapping the loop's Task, and the await unwraps it. The
                // field therefore holds the running loop itself, which the next OpenAsync awaits.
                _inputStreamReaderTask = await Task.Factory.StartNew(() => runStreamReaderLoop());
            }
            else
            {
                _socket.Dispose();
                _socket = null;
            }
            // The lock is released only when it is held, so the count never goes above one.
            if (_lockOpenClose.CurrentCount == 0)
            {
                _lockOpenClose.Release();
            }
            return IsConnected;
        }

        /// <summary>
        /// Each resource is disposed in its own try, so a failure on one still lets the others be
        /// released.
        /// </summary>
        private void DoClose()
        {
            try
            {
                _logger.info("Closing connection...");
                if (!IsConnected)
                {
                    _logger.warn("connection already close");
                }

                if (_inputStream != null)
                {
                    _inputStream.DetachBuffer();
                    _inputStream.Dispose();
                    _inputStream = null;
                }
            }
            catch (Exception ex)
            {
                _logger.error("Close _inputStream error: " + ex.ToString());
            }
            try
            {
                if (_outputStream != null)
                {
                    _outputStream.DetachBuffer();
                    _outputStream.Dispose();
                    _outputStream = null;
                }
            }
            catch (Exception ex)
            {
                _logger.error("Close _outputStream error: " + ex.ToString());
            }
            try
            {
                if (_socket != null)
                {
                    _socket.Dispose();
                    _socket = null;
                }
                IsConnected = false;
            }
            catch (Exception ex)
            {
                _logger.error("Close _socket error: " + ex.ToString());
            }
        }
        public void Close()
        {
            // This wait blocks the calling thread, unlike the asynchronous wait in OpenAsync; both
            // use the same static lock.
            _lockOpenClose.Wait();

            DoClose();

            if (_lockOpenClose.CurrentCount == 0)
            {
                _lockOpenClose.Release();
            }
        }

        /// <summary>
        /// When there is no open connection, this only logs and returns. Exceptions are logged and
        /// not rethrown, so the caller cannot tell a send failed.
        /// </summary>
        public async Task send(byte[] byteArray)
        {
            try
            {
                if (_outputStream==null)
                {
                    _logger.error("StreamServer Outputstream is NULL");
                    return;
                }
                _outputStream.WriteBytes(byteArray);
                await _outputStream.StoreAsync();
            }
            catch (Exception ex)
            {
                _logger.error("send error: caught exception: "+ex.Message);
            }
        }

        /// <summary>
        /// This reads everything buffered, because the -1 selects the overload with no size limit.
        /// </summary>
        public byte[] read()
        {
            return readFromInputBuffer(-1);
        }
        public byte[] read(int maxBytes)
        {
            return readFromInputBuffer(maxBytes);
        }

        /// <summary>
        /// Both semaphores are static, so they are shared by every StreamServer instance, not just
        /// this one.
        /// </summary>
        private static readonly SemaphoreSlim _lockBuffer = new SemaphoreSlim(1);
        private static readonly SemaphoreSlim _lockOpenClose = new SemaphoreSlim(1);
        private CLBuffer _inputBuffer = new CLBuffer();

        /// <summary>
        /// It starts as an already completed task, so the first OpenAsync's await returns at once.
        /// </summary>
        private Task _inputStreamReaderTask = Task.FromResult(false);

        private Logger _logger = new Logger("ConnectionLayer:StreamServer");

        private void resetInputBuffer()
        {
            _lockBuffer.Wait();
            _logger.info("input buffer reset");
            _inputBuffer.clear();
            _lockBuffer.Release();
        }

        private void appendToInputBuffer(byte[] byteArray, int size)
        {
            _lockBuffer.Wait();
            _inputBuffer.appendDataBlock(byteArray, size);
            _lockBuffer.Release();
        }
        /// <summary>
        /// This holds _lockBuffer because the reader loop appends from another thread. The pointer
        /// is moved back to 0 before reading, and deleteBefore is called after it.
        /// </summary>
        private byte[] readFromInputBuffer(int maxBytes)
        {
            _lockBuffer.Wait();
            byte[] byteArray;
            _inputBuffer.setDataBlockPointer(0);
            if (maxBytes<0)
            {
                byteArray = _inputBuffer.readDataBlock();
            } else
            {
                byteArray = _inputBuffer.readDataBlock(maxBytes);
            }
            _inputBuffer.deleteBefore();
            _lockBuffer.Release();
            return byteArray;
        }


        private async Task streamReaderLoop()
        {
            _logger.info("start streamReaderLoop");
            uint bytesRead;
            try
            {
                while (true)
                {
                    // Partial lets LoadAsync complete with whatever has arrived, up to 16384
                    // bytes, instead of waiting for the full count. For example, if 300 bytes
                    // arrive, 300 are appended and the event is raised once.
                    _inputStream.InputStreamOptions = InputStreamOptions.Partial;

                    _logger.debug("waiting for data");
                    bytesRead = await _inputStream.LoadAsync(16384);

                    // A count of 0 means the remote side closed the stream. Disposing the reader
                    // in Close instead ends the loop through the catch below.
                    if (bytesRead == 0)
                    {
                        _logger.info("exiting streamReaderLoop...");
                        break;
                    }
                    else
                    {
                        byte[] byteArray = new byte[bytesRead];
                        _inputStream.ReadBytes(byteArray);
                        appendToInputBuffer(byteArray, Convert.ToInt32(bytesRead));
                        _logger.info("streamReaderLoop: received " + bytesRead + " bytes");
                        onDataReceived();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.warn("read: " + ex.Message);
            }
            // Every way out of the loop, whether a normal end or an exception, clears the buffer
            // and then reports the drop.
            resetInputBuffer();
            onConnectionDropped();
            _logger.info("end streamReaderLoop");
        }

        /// <summary>
        /// Handlers receive no data; they are expected to fetch it through read.
        /// </summary>
        private void onDataReceived()
        {
            if (DataReceivedEvent != null)
            {
                DataReceivedEvent();
            }
        }

        /// <summary>
        /// A drop is reported only while still connected. A remote close therefore closes the
        /// server and then raises the event, while a local Close stays silent.
        /// </summary>
        protected void onConnectionDropped()
        {
            if (IsConnected)
            {
                _logger.info("connection dropped detected: try closing stream server");
                this.Close();
                if (ConnectionDroppedEvent != null)
                {
                    ConnectionDroppedEvent();
                }
            } else
            {
                _logger.info("stream server alreay closed: connection dropped not notified");
            }
        }

        private async Task runStreamReaderLoop()
        {
            // ConfigureAwait(false) keeps the loop's continuations from returning to a captured
            // synchronization context.
            await streamReaderLoop().ConfigureAwait(false);
        }
        protected void RemoveLastConnectedDevice()
        {
            var appContainer = ApplicationData.Current.LocalSettings;

            if (appContainer.Containers.ContainsKey(APP_SETTINGS_KEY) && appContainer.Containers[APP_SETTINGS_KEY].Values.ContainsKey(LAST_DEVICE_CONNECTED_TAG))
            {
                appContainer.Containers[APP_SETTINGS_KEY].Values.Remove(LAST_DEVICE_CONNECTED_TAG);
            }
        }
        /// <summary>
        /// Returns null when the container or key is missing, or when the stored value is not a
        /// string.
        /// </summary>
        protected string LoadLastConnectedDevice()
        {
            var appContainer = ApplicationData.Current.LocalSettings;

            if (appContainer.Containers.ContainsKey(APP_SETTINGS_KEY) && appContainer.Containers[APP_SETTINGS_KEY].Values.ContainsKey(LAST_DEVICE_CONNECTED_TAG))
            {
                var savedDeviceId = appContainer.Containers[APP_SETTINGS_KEY].Values[LAST_DEVICE_CONNECTED_TAG] as string;
                return savedDeviceId;
            }

            return null;
        }
        protected void SaveLastConnectedDevice(string id)
        {
            var appContainer = ApplicationData.Current.LocalSettings;

            if (!appContainer.Containers.ContainsKey(APP_SETTINGS_KEY))
            {
                // Always creates the container or opens an existing one, so the check below finds
                // it.
                appContainer.CreateContainer(APP_SETTINGS_KEY, ApplicationDataCreateDisposition.Always);
            }

            if (appContainer.Containers.ContainsKey(APP_SETTINGS_KEY))
            {
                if (appContainer.Containers[APP_SETTINGS_KEY].Values.ContainsKey(LAST_DEVICE_CONNECTED_TAG))
                {
                    appContainer.Containers[APP_SETTINGS_KEY].Values[LAST_DEVICE_CONNECTED_TAG] = id;
                }
                else
                {
                    appContainer.Containers[APP_SETTINGS_KEY].Values.Add(LAST_DEVICE_CONNECTED_TAG, id);
                }
            }
        }
    }
}
