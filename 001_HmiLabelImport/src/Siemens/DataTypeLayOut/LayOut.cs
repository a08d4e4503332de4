/*
 * Layout classes for the data types and blocks their names give; each is an empty subclass of
 * AbstractLayOut, or of AbstractStructLayOut for the structure-like ones, so all their behaviour
 * comes from those bases.
 */
using Hmi.LabelImport.Pou;

namespace Hmi.LabelImport.Siemens.DataTypeLayOut
{
    class OB_STARTUPLayOut : AbstractLayOut
    {
    }
    class OB_TIMEERRORLayOut : AbstractLayOut
    {
    }
    class OB_TODLayOut : AbstractLayOut
    {
    }
    class PIPLayOut : AbstractLayOut
    {

    }
    class PORTLayOut : AbstractLayOut
    {

    }
    class RTMLayOut : AbstractLayOut
    {

    }
    class ErrorStructLayOut : AbstractStructLayOut
    {

    }
    class StructLayOut : AbstractStructLayOut
    {

    }
    class LRealLayOut : AbstractLayOut
    {

    }
    class RealLayOut : AbstractLayOut
    {

    }
    class DateLayOut : AbstractLayOut
    {

    }
    class DTLLayOut : AbstractLayOut
    {

    }
    class TimeLayOut : AbstractLayOut
    {

    }
    class Time_Of_DayLayOut : AbstractLayOut
    {

    }
    class UserDefineLayOut : AbstractStructLayOut
    {

    }
}
