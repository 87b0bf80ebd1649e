/* 替代 Windows 的输入法接口 imm32.dll（UnitSet_Frm、init_lab_frm 在 OnActivated 中调用）。
   Linux 上没有输入法上下文：各函数都报告输入法未打开。构建时编译为 libimm32.so，由 App.config 的 dllmap 映射。 */
#include <stdint.h>

intptr_t ImmGetContext(intptr_t hwnd) { return 0; }
int ImmGetOpenStatus(intptr_t himc) { return 0; }
int ImmGetConversionStatus(intptr_t himc, int *mode, int *sentence) { return 0; }
int ImmSimulateHotKey(intptr_t hwnd, int hotkey) { return 0; }
