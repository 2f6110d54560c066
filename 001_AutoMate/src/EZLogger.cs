using System;
using System.IO;

namespace AutoMate
{
    /// <summary>
    /// Log writer with three states: Stopped, Running and Paused. Start works only from Stopped,
    /// Pause and Stop only from Running, and Resume only from Paused, so a paused logger must be
    /// resumed before it can be stopped. Every call locks the instance, so lines from several
    /// threads do not interleave. Start and Stop report failures as false rather than throwing.
    /// </summary>
    public class EZLogger
    {
        /// <summary>
        /// The numeric order is the filter: messages below LoggerLevel are dropped, so inserting a
        /// level shifts what passes. The first letter tags each line (D, I, S, W, E, F), so a new
        /// level needs a distinct initial.
        /// </summary>
        public enum Level { Debug = 0, Info, Success, Warning, Error, Fatal }
        public enum State { Stopped = 0, Running, Paused }

        string _logFilename;
        Boolean _bAppend = true;
        StreamWriter _logFile;
        Level _level;
        State _state;

        /*======================================================================== 
        Constructor 
            logFilename - log file name 
            bAppend - flag for log file overwrite or append 
            logLevel - logger level  
    ========================================================================*/
        public EZLogger(string logFilename, Boolean bAppend, Level logLevel)
        {
            _logFilename = logFilename;
            _bAppend = bAppend;
            _level = logLevel;
        }

        /// <summary>
        /// Hidden so a logger cannot be built without a file name and a level.
        /// </summary>
        private EZLogger() { }


        /*======================================================================== 
        Getter and setter method 
    ========================================================================*/
        public Level LoggerLevel
        {
            get { return _level; }
            set { _level = value; }
        }

        public State LoggerState
        {
            get { return _state; }
        }



        /*======================================================================== 
        Start() : Start the logger, create and open the log file. 
    ========================================================================*/
        public Boolean Start()
        {
            lock (this)
            {
                // The logger must be stopped when 'Start' is called 
                if (LoggerState != State.Stopped) { return false; }

                // Check the logger filename 
                if (String.IsNullOrEmpty(_logFilename)) { return false; }

                // Delete log file if option is overwrite, not append 
                if (_bAppend == false)
                {
                    try
                    {
                        // A missing file is not an error here; a locked one returns false and the
                        // logger stays stopped.
                        File.Delete(_logFilename);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }

                // Create or append log file 
                if (File.Exists(_logFilename) != true)
                {
                    try
                    {
                        _logFile = File.CreateText(_logFilename);
                    }
                    catch (Exception)
                    {
                        _logFile = null;
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        _logFile = File.AppendText(_logFilename);
                    }
                    catch (Exception)
                    {
                        _logFile = null;
                        return false;
                    }
                }

                // Set log file auto flush flag true 
                _logFile.AutoFlush = true;

                // Set logger state running 
                _state = State.Running;

                return true;
            }
        }



        /*======================================================================== 
        Pause() : Pause the logger 
    ========================================================================*/
        public Boolean Pause()
        {
            lock (this)
            {
                // The logger must be running to pause 
                if (LoggerState != State.Running) { return false; }

                // Set logger state paused 
                _state = State.Paused;

                return true;
            }
        }



        /*======================================================================== 
        Resume() : Resume the logger from pause 
    ========================================================================*/
        public Boolean Resume()
        {
            lock (this)
            {
                // The logger must be paused to resume  
                if (LoggerState != State.Paused) { return false; }

                // Set logger state running 
                _state = State.Running;

                return true;
            }
        }



        /*======================================================================== 
        Stop() : Stop the logger and close the file. 
    ========================================================================*/
        public Boolean Stop()
        {
            lock (this)
            {
                // The logger must be running to stop 
                if (LoggerState != State.Running) { return false; }

                // Close the log file 
                try
                {
                    _logFile.Close();
                    _logFile = null;
                }
                catch (Exception)
                {
                    return false;
                }

                //Set logger state stopped 
                _state = State.Stopped;

                return true;
            }
        }



        /*======================================================================== 
        Debug() : Write a debug log 
    ========================================================================*/
        public Boolean Debug(string msg)
        {
            return WriteLogMsg(Level.Debug, msg);
        }

        public Boolean Info(string msg)
        {
            return WriteLogMsg(Level.Info, msg);
        }

        public Boolean Success(string msg)
        {
            return WriteLogMsg(Level.Success, msg);
        }

        public Boolean Warning(string msg)
        {
            return WriteLogMsg(Level.Warning, msg);
        }

        public Boolean Error(string msg)
        {
            return WriteLogMsg(Level.Error, msg);
        }

        public Boolean Fatal(string msg)
        {
            return WriteLogMsg(Level.Fatal, msg);
        }



        /*======================================================================== 
        WriteLogMsg() : Write a log message 
    ========================================================================*/
        Boolean WriteLogMsg(Level level, string msg)
        {
            lock (this)
            {
                // The logger must not be stopped to write a log message 
                if (LoggerState == State.Stopped) { return false; }

                // Write the message only when the logger state is running 
                // and the log level is not lower than the current logger level. 
                if (LoggerState == State.Paused || level < LoggerLevel)
                {
                    return true;
                }
                else
                {
                    DateTime now = DateTime.Now;
                    // The line shape is "<short date> <long time>  <initial>: <msg>", with date
                    // and time in the current culture. An Error message "disk full" ends in "  E:
                    // disk full".
                    string logMsg = String.Format("{0} {1}  {2}: {3}", now.ToShortDateString(), now.ToLongTimeString(), level.ToString().Substring(0, 1), msg);
                    _logFile.WriteLine(logMsg);
                    return true;
                }
            }
        }
    }
}
