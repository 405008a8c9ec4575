/*
 * Lists the status codes carried in a report record. Every code is given an explicit number and
 * the ranges have gaps, so the number is what counts, not the position. ReportBinaryModel marshals
 * this value as a four-byte integer, so renumbering a member changes the binary report it
 * produces.
 */
namespace TallaVia.ViewModels
{
    public enum DkiMessage
    {
        /// <summary>
        /// A plain status text without a DKI step of its own.
        /// </summary>
        AdditionalInformation = 0,
        /// <summary>
        /// Zero stays with AdditionalInformation, so a default-initialised ReportBinaryModel
        /// reports that member.
        /// </summary>
        ACTION_INIT = 1,
        ACTION_MESSAGE = 2,
        ACTION_ERROR = 3,
        ACTION_WARNING = 4,
        ACTION_START = 8,
        ACTION_RESTART = 9,
        ACTION_INI_END = 10,
        ACTION_INI_ERROR = 11,
        ACTION_REMOVE_FROM_REPOSITORY = 15,

        ACTION_NET_CONNECTING = 20,
        ACTION_NET_WAIT = 21,
        ACTION_NET_CONNECTED = 22,

        ACTION_NET_DISCONNETING = 27,
        ACTION_NET_DISCONNECTED = 28,
        ACTION_START_COPY = 30,
        ACTION_NOTIFY_COPY = 31,
        ACTION_END_COPY = 34,

        ACTION_START_UNZIP = 35,
        ACTION_END_UNZIP = 39,

        ACTION_START_UPDATE_FROM_PACKET_INI = 40,
        ACTION_END_UPDATE_FROM_PACKET_INI = 41,

        ACTION_START_UNINSTALL = 50,
        ACTION_NOTIFY_UNINSTALL = 51,
        ACTION_END_UNINSTALL = 52,

        ACTION_START_INSTALL = 60,
        ACTION_NOTIFY_INSTALL = 61,
        ACTION_END_INSTALL = 62,

        ACTION_END = 90,
        ACTION_REBOOT = 95,
        ACTION_TERMINATE = 100
    }
}
