// Stand-in for the company SDK's platform implementation of YHApplication; adds nothing here.
public class YHApplicationImp : YHApplication { }
