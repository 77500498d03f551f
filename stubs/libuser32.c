int SendMessage(void){return 0;}
