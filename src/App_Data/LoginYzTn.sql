CREATE TABLE IF NOT EXISTS LoginYzTn (Uid int, Upwd text, MemuRight text);
