using com.torvinex.panda.proto;

public delegate void TriggerHandler(TriggerTemplate trigger);
